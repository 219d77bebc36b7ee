/*
 * One stored pause moment with its PauseType, keyed by a database-assigned Id.
 */
using SQLite;
using System;

namespace Lannetra.Droid
{
    public class PausesInProgress
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime Time { get; set; }

        public PauseType PauseType { get; set; }
    }
}
