/*
 * Typed list of ToolBoxItem objects built on CollectionBase. Add, Insert, Remove, IndexOf and
 * Contains go straight to InnerList, which skips the CollectionBase change hooks, while the
 * indexer goes through List.
 */
namespace Alvilix.Controls
{
    using System;
    using System.Collections;

    [Serializable()] 
    public class ToolBoxItemCollection: CollectionBase
    {

        public ToolBoxItemCollection()
        {
        }

        public ToolBoxItem this[int index]
        {
            get 
            {
                // Reading never throws: index -1 and any failed lookup, such as an out-of-range
                // index, yield null. The setter has no such guard.
                try
                {
                    if (index != -1)
                    {
                        return (ToolBoxItem)List[index];
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }
            set { List[index] = value; }
        }

        public int Add(ToolBoxItem item)
        {
            return InnerList.Add(item);
        }
     
        public void Insert(int index, ToolBoxItem item)
        {
            InnerList.Insert(index, item);
        }
     
        public void Remove(ToolBoxItem item)
        {
            InnerList.Remove(item);
        }
     
        public int IndexOf(ToolBoxItem item)
        {
            return InnerList.IndexOf(item);
        }
     
        public bool Contains(ToolBoxItem item)
        {
            return InnerList.Contains(item);
        }


    }

   

}
