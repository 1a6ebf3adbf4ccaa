using System.Windows;
using System.Windows.Controls;

namespace Horloger
{
	public partial class DateCtrl : UserControl
	{
		public DateCtrl()
		{
			// Builds the control's visual elements from its XAML markup before use.
			this.InitializeComponent();
		}
	}
}
