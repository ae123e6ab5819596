/*
 * Holds one PowerCalculatorViewModel in a static field shared app-wide.
 */
namespace CalsaNix.ViewModel
{
    public static class SaveandGetViewModel
    {
        public static PowerCalculatorViewModel powerCalculationViewModel;
    }
}
