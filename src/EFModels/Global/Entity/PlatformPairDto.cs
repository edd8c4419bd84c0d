/*
 * Pairs a From and a To Platform with an optional Transfer and a distance in meters. Name/Number
 * read from the From side, and Name2/Number2 from the To side.
 */
namespace td_timetable_lib.EFModels.Global.Entity
{
    public class PlatformPairDto
    {
        /// <summary>
        /// Both sides start as empty Platform objects, so Number and Number2 return null rather
        /// than throw on a new pair, and Name stays null until a TransportPoint is set.
        /// </summary>
        public Platform From { get; set; } = new Platform();
        public Platform To { get; set; } = new Platform();

        public PlatformPairDto() { }

        public Transfer? Transfer { get; set; }
        public bool HasTransfer { 
            get
            { 
                return Transfer != null; 
            } 
        }
        public double DistanceMeters { get; set; }
        public string? Name { get { return From?.TransportPoint?.Name; } }
        public string? Number { get { return From.Number; } }
        public string? Name2 { get { return To?.TransportPoint?.Name; } }
        public string? Number2 { get { return To.Number; } }
    }
}
