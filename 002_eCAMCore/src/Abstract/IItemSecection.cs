/*
 * Contract for items that expose a typed key and a display name.
 */
using eCAM.Core.Models.Evidence;
using System;

namespace eCAM.Core.Abstract
{
    public interface IItemSecection<TKey>
    {
        TKey Id { get; }
        String CheckItemName { get; }
    }
}
