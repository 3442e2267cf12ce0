/*
 * Holds one point's Y value, bound by the property name "YValue".
 */
namespace SilverlightApplication1
{
    public class ChartData
    {
        public double YValue { get; set; }
    }
}
