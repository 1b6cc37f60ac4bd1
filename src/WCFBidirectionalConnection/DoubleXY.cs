/*
 * Plain pair of doubles; as a struct, two with equal X and Y compare equal.
 */
namespace WCFBidirectionalConnection.Interfaces.Datastructures
{
    public struct DoubleXY
    {
        public DoubleXY(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }
}
