/*
 * Plain data holder for one curve: three integer fields and fifteen integer lists, five named
 * after a single value and ten named after each pair of those five values.
 */
using System.Collections.Generic;

namespace garveRix
{
    class pcb_curve
    {
        #region Curve details
        public int type;
        public int colour;
        public int size;
        /// <summary>
        /// Every list starts empty, so a new instance never has a null list.
        /// </summary>
        public List<int> room_100 = new List<int>();
        public List<int> room_150 = new List<int>();
        public List<int> room_200 = new List<int>();
        public List<int> room_240 = new List<int>();
        public List<int> room_260 = new List<int>();
        public List<int> _100_150 = new List<int>();
        public List<int> _100_200 = new List<int>();
        public List<int> _100_240 = new List<int>();
        public List<int> _100_260 = new List<int>();
        public List<int> _150_200 = new List<int>();
        public List<int> _150_240 = new List<int>();
        public List<int> _150_260 = new List<int>();
        public List<int> _200_240 = new List<int>();
        public List<int> _200_260 = new List<int>();
        public List<int> _240_260 = new List<int>();
        #endregion
    }
}
