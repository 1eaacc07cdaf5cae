/*
 * Feeds a list of ProvinciaItems to an Android list or spinner widget, showing each entry's name
 * in one row of DropDownListItemLayout. The widget asks Count for the size and calls GetView for
 * each visible position, passing a recycled row when it has one. Item ids are simply positions.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using static Android.Content.ClipData;

namespace LorraNo
{
    public class DropDownListAdapter : BaseAdapter
    {
        /// <summary>
        /// Held by reference, so Count and GetView read the caller's list as it is at the moment
        /// they run.
        /// </summary>
        private List<ShareCode.ProvinciaItems> listItems;

        public DropDownListAdapter(List<ShareCode.ProvinciaItems> listItems)
        {
            this.listItems = listItems;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return listItems[position].ProvinciaName;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            try
            {
                // A row is inflated only when the widget has none to recycle; a recycled row keeps
                // its layout and only gets new text.
                if (view == null)
                {
                    var inflater = parent.Context.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater;
                    view = inflater.Inflate(Resource.Layout.DropDownListItemLayout, null);
                }

                var textView = view.FindViewById<TextView>(Resource.Id.txtDropDownItemLine);

                textView.Text = listItems[position].ProvinciaName;
            }
            catch (Exception ex)
            {
                // Errors are logged and whatever view exists at that point is returned, for
                // example a row past the end of the list.
                ShareCode.Utils.writeToDeviceLog(ex);
            }

            return view;
        }

        public override int Count
        {
            get { return listItems.Count; }
        }

    }
}
