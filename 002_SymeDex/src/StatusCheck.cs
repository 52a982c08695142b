using System.Threading.Tasks;

namespace SymeDex
{
    /// <summary>
    /// The licence check: asks the licence server through UserDetails and hands on its message.
    /// </summary>
    public class StatusCheck
    {
        public async Task<string> CheckUserStatusonWeb()
        {
            UserDetails objDetails = new UserDetails();
            await objDetails.GetUserDetailsFromWeb();
            return objDetails.Message;
        }
    }
}
