/*
 * Holds one conflict report: its kind, name, day, hour and affected groups. Name starts empty,
 * Departments starts as an empty list ready for adding, and Date and Time start null.
 */
using System.Collections.Generic;

namespace PelraVex
{
    // conflict reporting class
    public class Conflict
    {
        public object Kind { get; set; }
        public string Name { get; set; }
        public gun_t Date { get; set; }
        public saat_t Time { get; set; }
        public List<sinif_t> Departments { get; set; }
        public Conflict()
        {
            Kind = null;
            Name = string.Empty;
            Date = null;
            Time = null;
            Departments = new List<sinif_t>();
        }
    }
}
