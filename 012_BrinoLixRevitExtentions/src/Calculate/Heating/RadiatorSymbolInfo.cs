/*
 * Holds a Revit family type together with its power and length, and prints them as
 * semicolon-separated key=value pairs.
 */
namespace BrinoLix.Revit.Extentions.Calculate.Heating
{
    using Autodesk.Revit.DB;
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // A null symbol makes this throw; Power and Length are formatted in the current
            // culture.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
