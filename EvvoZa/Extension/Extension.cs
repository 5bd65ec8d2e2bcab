/*
 * Lazily yields the items of a list whose Id is not among the given ids.
 */
using EvvoZa.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvvoZa.Extension
{
    public static class Extension
    {
      public static IEnumerable<T> ExceptList<T>(this List<T> oneList, IEnumerable<string> id) where T: IGoogle
        {
                // The list must not be changed while the result is being enumerated.
                foreach (var item in oneList)
                {
                    if (!id.Contains(item.Id))
                    {
                        yield return item;
                    }
                }            
        }
    }
}
