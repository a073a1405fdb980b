/*
 * Last wizard page: it shows only its labels and keeps the default valid inputs.
 */
namespace SysaVan.Setup.UCs
{
    public partial class ucFinish : baseUserControl
    {
        public ucFinish()
            : base()
        {
            InitializeComponent();
        }
    }
}
