/*
 * Contract for adapters that raise an ItemClick event with an int argument.
 */
using Android.Views;
using System;

namespace eCAM.Android.Abstract
{
    public interface ICheckBoxItemAdapter
    {
        event EventHandler<int> ItemClick;
    }
}
