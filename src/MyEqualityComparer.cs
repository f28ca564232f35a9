using System.Collections.Generic;
using System.Drawing;

namespace garveRix
{
    /// <summary>
    /// Der EqualityComparer benutzt die Equals Methode um zu unterscheiden ob zwei Punkte gleich sind. Damit kann man beispielsweise (als einziges) duplikate in List<Point> finden 
    /// </summary>
    public class MyEqualityComparer : IEqualityComparer<Point>
    {
        
        /// <summary>
        /// Two points are equal only when both X and Y match.
        /// </summary>
        public bool Equals(Point a, Point b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public int GetHashCode(Point other)
        {
            // Equal points give equal hashes, as the comparer requires; for example (2,3) gives
            // 2*19+3 = 41.
            return other.X.GetHashCode()*19 + other.Y.GetHashCode();
        }
    }
}
