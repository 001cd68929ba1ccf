/*
 * Builds a menu screen by inflating one row for each MenuItem the subclass supplies into a
 * vertical list. Each row's icon, title and description are filled from resource ids, and a tap on
 * a row runs that item's ClickAction, found by the row's position.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using FrontPanel.ListItems;

namespace FrontPanel.Fragments.BaseFragments
{
    public abstract class BaseMenuFragment : BaseFragment
    {
        protected MenuItem[] MenuItems;
        protected LinearLayout MenuList;

        protected abstract void SetUpMenu();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.menu_fragment, null);

            //Start adding list elements to the list layout
            MenuList = view.FindViewById<LinearLayout>(Resource.Id.menu_list_item_group);

            SetUpHeader(view);

            // Must assign MenuItems, because the loop below reads it right after.
            SetUpMenu();

            int index = 0;
            foreach (MenuItem item in MenuItems)
            {
                // Inflated without attaching so the row gets the list's layout parameters; AddView
                // attaches it below.
                var menuItemView =
                    inflater.Inflate(Resource.Layout.menu_list_item, MenuList, false);

                var menuIcon = menuItemView.FindViewById<ImageView>(Resource.Id.menu_icon);
                var menuTitle = menuItemView.FindViewById<TextView>(Resource.Id.menu_item_title);
                var menuDescription =
                    menuItemView.FindViewById<TextView>(Resource.Id.menu_item_description);

                menuIcon.SetImageResource(item.IconResourceId);
                menuTitle.SetText(item.TitleResourceId);
                menuDescription.SetText(item.DescriptionResourceId);

                // A fresh copy on each pass gives every click lambda its own index; capturing
                // index itself would give every row the final count.
                int itemIndex = index;
                menuItemView.Click += (sender, args) => MenuListOnItemClick(itemIndex);

                MenuList.AddView(menuItemView);

                index++;
            }

            return view;
        }

        private void MenuListOnItemClick(int item)
        {
            // A null ClickAction makes the tap do nothing.
            MenuItems[item].ClickAction?.Invoke();
        }
    }
}
