// Stands in for DotNetBar's tab control box (the menu and close boxes at the end of a tab strip); designer-only here.
namespace DevComponents.DotNetBar
{
    public class SuperTabControlBox : BaseItem
    {
        private readonly BaseItem menuBox = new BaseItem();
        private readonly BaseItem closeBox = new BaseItem();

        public BaseItem MenuBox
        {
            get { return menuBox; }
        }

        public BaseItem CloseBox
        {
            get { return closeBox; }
        }
    }
}
