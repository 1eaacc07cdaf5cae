/*
 * Same role as the province adapter, but each row shows a plain string, using the same
 * DropDownListItemLayout row and text view id. Positions double as item ids, and GetItem returns
 * the string itself, converted implicitly to a Java object.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using static Android.Content.ClipData;

namespace LorraNo
{
    public class DropDownSocialListAdapter : BaseAdapter
    {
        /// <summary>
        /// Stored by reference, so later changes to the caller's list show up in Count and GetView
        /// the next time the widget asks for them.
        /// </summary>
        private List<string> TableItems;

        public DropDownSocialListAdapter(List<string> tableItems)
        {
            TableItems = tableItems;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return TableItems[position];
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
                // Inflation happens only when the widget has no row to recycle.
                if (view == null)
                {
                    var inflater = parent.Context.GetSystemService(Android.Content.Context.LayoutInflaterService) as LayoutInflater;
                    view = inflater.Inflate(Resource.Layout.DropDownListItemLayout, null);
                }

                var textView = view.FindViewById<TextView>(Resource.Id.txtDropDownItemLine);

                textView.Text = TableItems[position];
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }

            return view;
        }

        public override int Count
        {
            get { return TableItems.Count; }
        }

    }
}
