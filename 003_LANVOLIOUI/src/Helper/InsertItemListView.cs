using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI.Helper
{
    /// <summary>
    /// A ListView whose insert item stays open across postbacks and shows when the list is bound to no
    /// rows. AddCustomerOrder opens the insert item in one request and works on it in the next ones (its
    /// dropdowns post back), but ListView keeps InsertItemPosition in no state; and Mono's ListView,
    /// bound to no rows, shows the empty data template instead of the insert item (.NET's shows the
    /// insert item), so the first line of a new order could never be entered. And Mono's ListView
    /// raises no ItemCanceling for the insert item's Cancel, so the insert item could not be closed.
    /// </summary>
    public class InsertItemListView : ListView
    {
        private bool keptInsertItem;

        public override InsertItemPosition InsertItemPosition
        {
            get { return (InsertItemPosition)(int)(ViewState["InsertItemPosition"] ?? 0); }
            set { ViewState["InsertItemPosition"] = (int)value; }
        }

        protected override IList<ListViewDataItem> CreateItemsWithoutGroups(ListViewPagedDataSource dataSource, bool dataBinding, InsertItemPosition insertPosition, ArrayList keyArray)
        {
            IList<ListViewDataItem> items = base.CreateItemsWithoutGroups(dataSource, dataBinding, insertPosition, keyArray);
            // Mono clears the list when no data items come back; a null entry keeps the insert item.
            keptInsertItem = items.Count == 0 && insertPosition != InsertItemPosition.None;
            return keptInsertItem ? new List<ListViewDataItem> { null } : items;
        }

        protected override void OnItemCommand(ListViewCommandEventArgs e)
        {
            base.OnItemCommand(e);
            // As .NET's ListView does for the insert item's Cancel (Mono's then passes it by); the page
            // binds the list again itself.
            if (string.Equals(e.CommandName, "Cancel", StringComparison.OrdinalIgnoreCase) && e.Item != null && e.Item.ItemType == ListViewItemType.InsertItem)
            {
                OnItemCanceling(new ListViewCancelEventArgs(-1, ListViewCancelMode.CancelingInsert));
            }
        }

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            // The count kept for the next postback leaves the null entry out.
            int count = base.CreateChildControls(dataSource, dataBinding);
            return keptInsertItem ? 0 : count;
        }
    }
}
