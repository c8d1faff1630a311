/*
 * Holds a list of selected objects and one selected object, both null by default.
 */
using System.Collections.Generic;

namespace BravoFen.Model
{
    public class SerachedModel
    {
        public List<object>? SelectedList { get; set; } = null;
        public object? Selected { get; set; } = null;
    }
}
