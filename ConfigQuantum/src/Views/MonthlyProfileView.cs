/*
 * Sets the monthly profile's OBIS code and its status-column OBIS code for the shared daily and
 * monthly view.
 */
namespace ConfigQuantum.Views
{
    using Connection;

    public class MonthlyProfileView : CommonDailyMonthlyProfileView
    {
        public override void InitParams(ObbezoDlmsDevice device)
        {
            ProfileObis = "1.0.98.1.0.255";
            StatusObis = "0.0.96.10.9.255";
        }
    }
}
