/*
 * Reference row of a state, keyed by the int State_id, the type of the *_state_id columns;
 * GetStates lists these sorted by display name.
 */
using System;
using System.Collections.Generic;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("States_Ref")]
    public class States_Ref
    {
        [PrimaryKey]
        public int State_id { get; set; }
        public string State_code { get; set; }
        public string State_display_name { get; set; }
        public bool State_is_default { get; set; }
        public bool State_is_expiration_required { get; set; }
    }
}
