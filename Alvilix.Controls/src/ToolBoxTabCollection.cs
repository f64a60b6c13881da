/*
 * Typed list of ToolBoxTab objects. All members go to InnerList except the indexer, which uses
 * List and throws on a bad index instead of returning null the way the item collection's does.
 */
namespace Alvilix.Controls
{
    using System;
    using System.Collections;

    [Serializable()] 
    public class ToolBoxTabCollection: CollectionBase
    {
        public ToolBoxTabCollection()
        {
        }

        public ToolBoxTab this[int index]
        {
            get { return (ToolBoxTab)List[index]; }
            set { List[index] = value; }
        }

        public int Add(ToolBoxTab tab)
        {
            return InnerList.Add(tab);
        }

        public void Insert(int index, ToolBoxTab tab)
        {
            InnerList.Insert(index, tab);
        }

        public void Remove(ToolBoxTab tab)
        {
            InnerList.Remove(tab);
        }

        public int IndexOf(ToolBoxTab tab)
        {
            return InnerList.IndexOf(tab);
        }

        public bool Contains(ToolBoxTab tab)
        {
            return InnerList.Contains(tab);
        }

    }
}
