/*
 * First wizard page: it shows only its welcome labels, so its inputs stay valid.
 */
namespace SysaVan.Setup.UCs
{
    public partial class ucStartup : baseUserControl
    {
        public ucStartup()
            : base()
        {
            InitializeComponent();
        }
    }
}
