namespace AAMon
{
    /// <summary>
    /// One skill of a character, as read from the API.
    /// </summary>
    internal class Skill
    {
        public int id;
        public string name;
        public int rank;
        public string start_dt;
        public string end_dt;
        /// <summary>
        /// Training time in hours.
        /// </summary>
        public int duration;
        /// <summary>
        /// Unix seconds, UTC.
        /// </summary>
        public double start_ts;
        public double end_ts;
        public bool training_in_progress;
    }
}
