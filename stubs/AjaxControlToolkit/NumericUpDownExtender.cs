// Stand-in for the AjaxControlToolkit's NumericUpDownExtender: the toolkit is not served here.
// It puts an up and a down button beside the text box that TargetControlID names; each steps
// the number in that box by Step, within Minimum and Maximum.
using System.Globalization;
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Up and down buttons that step the number in a text box
    /// </summary>
    public class NumericUpDownExtender : Control
    {
        public string TargetControlID { get; set; }

        public double Minimum { get; set; } = double.MinValue;

        public double Maximum { get; set; } = double.MaxValue;

        public double Step { get; set; } = 1;

        protected override void Render(HtmlTextWriter writer)
        {
            string box = "document.getElementById('" + this.NamingContainer.FindControl(this.TargetControlID).ClientID + "')";
            this.RenderButton(writer, "+", box, this.Step);
            this.RenderButton(writer, "-", box, -this.Step);
        }

        private void RenderButton(HtmlTextWriter writer, string text, string box, double step)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, string.Format(CultureInfo.InvariantCulture,
                "var box = {0}; box.value = Math.min({1}, Math.max({2}, (parseFloat(box.value) || 0) + {3}));",
                box, this.Maximum, this.Minimum, step));
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }
}
