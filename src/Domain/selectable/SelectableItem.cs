/*
 * One option: an id, its shown text and a selected flag, which is false unless passed. ToString
 * returns the caption so list controls show it.
 */
using System;

namespace Domain.selectable
{
    [Serializable]
    public class SelectableItem
    {
        public int Id { get; set; }
        public string Caption { get; set; }
        public bool Selected { get; set; }

        public SelectableItem()
        {
        }

        public SelectableItem(int id, string caption, bool selected = false)
        {
            Id = id;
            Caption = caption;
            Selected = selected;
        }

        public override string ToString() => Caption;
    }
}
