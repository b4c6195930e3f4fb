using System.Collections.Generic;

namespace AAMon
{
    /// <summary>
    /// A game character and its skill training state, as read from the API.
    /// </summary>
    internal class Character
    {
        public string dimension;
        public double char_id;
        public string apikey;
        public string nickname;
        public int current_skill_id;
        /// <summary>
        /// The skill in training; an empty skill (end_ts 0) while none is set.
        /// </summary>
        public Skill current = new Skill();
        /// <summary>
        /// All skills from the API, keyed by skill id.
        /// </summary>
        public Dictionary<int, Skill> history = new Dictionary<int, Skill>();
        /// <summary>
        /// Set while the character's text must be redrawn.
        /// </summary>
        public bool refresh = true;

        public Character(string dimension, double char_id, string apikey)
        {
            this.dimension = dimension;
            this.char_id = char_id;
            this.apikey = apikey;
        }
    }
}
