// Stand-in for the third-party FreeTextBox rich text editor control, which no package registry
// serves: a plain multi-line text box, with only what FeedMail's mail page uses (Height, Width).
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
	public class FreeTextBox : TextBox
	{
		public FreeTextBox()
		{
			TextMode = TextBoxMode.MultiLine;
		}
	}
}
