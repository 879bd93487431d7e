/*
 * A plain list of selectable items, marked serializable like its items.
 */
using System;
using System.Collections.Generic;

namespace Domain.selectable
{
    [Serializable]
    public class SelectableList : List<SelectableItem>
    {
    }
}
