// Stand-in for Sunisoft.IrisSkin.SkinEngine, a skinning renderer that is not served: it keeps the
// settings LoginForm gives it and draws the form as Windows Forms does.
using System.Windows.Forms;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        public SkinEngine(Form form)
        {
        }

        public string SkinFile { get; set; }

        public string SerialNumber { get; set; }
    }
}
