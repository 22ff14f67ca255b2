/*
 * A minimal ordered list of strings with add, count and indexed read. GetWord uses the List
 * indexer, so an index outside 0..Count-1 throws ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    class WordGroup
    {
        private List<string> groupList;
        public WordGroup()
        {
            this.groupList = new List<string>();
        }
        public void Add(string word)
        {
            this.groupList.Add(word);
        }
        public int Count()
        {
            return groupList.Count;
        }
        public string GetWord(int index)
        {
            return this.groupList[index];
        }
    }
}
