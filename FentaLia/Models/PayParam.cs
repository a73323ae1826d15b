/*
 * Plain payment parameters as strings: user name, job number and pay limit.
 */
namespace FentaLia.Models
{
    public class PayParam
    {
        public string UserName { get; set; }
        public string JobNum { get; set; }
        public string PayLimit { get; set; }
    }

}
