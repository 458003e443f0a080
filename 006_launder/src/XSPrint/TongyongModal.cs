/*
 * A row type with thirty-five string slots and no logic, so one class can carry any receipt
 * layout. Which slot holds which value is settled only between the code that fills the row and the
 * code that reads it. Every slot starts as null, and numbers or dates must be turned into text
 * before they are assigned. The two-digit suffixes keep the names in numeric order when they are
 * sorted as text, so 02 comes before 10.
 */
namespace launder.XSPrint
{
    /// <summary>
    /// Generic print row: a template reads the columns it needs as MyProperty01..35.
    /// </summary>
    public class TongyongModal
    {
        public string MyProperty01 { get; set; }
        public string MyProperty02 { get; set; }
        public string MyProperty03 { get; set; }
        public string MyProperty04 { get; set; }
        public string MyProperty05 { get; set; }
        public string MyProperty06 { get; set; }
        public string MyProperty07 { get; set; }
        public string MyProperty08 { get; set; }
        public string MyProperty09 { get; set; }
        public string MyProperty10 { get; set; }
        public string MyProperty11 { get; set; }
        public string MyProperty12 { get; set; }
        public string MyProperty13 { get; set; }
        public string MyProperty14 { get; set; }
        public string MyProperty15 { get; set; }
        public string MyProperty16 { get; set; }
        public string MyProperty17 { get; set; }
        public string MyProperty18 { get; set; }
        public string MyProperty19 { get; set; }
        public string MyProperty20 { get; set; }
        public string MyProperty21 { get; set; }
        public string MyProperty22 { get; set; }
        public string MyProperty23 { get; set; }
        public string MyProperty24 { get; set; }
        public string MyProperty25 { get; set; }
        public string MyProperty26 { get; set; }
        public string MyProperty27 { get; set; }
        public string MyProperty28 { get; set; }
        public string MyProperty29 { get; set; }
        public string MyProperty30 { get; set; }
        public string MyProperty31 { get; set; }
        public string MyProperty32 { get; set; }
        public string MyProperty33 { get; set; }
        public string MyProperty34 { get; set; }
        public string MyProperty35 { get; set; }
    }
}
