/*
 * Pairs a province or region name with an email address. The public fields and the properties read
 * and write the same storage, so a change through either route is seen by the other.
 */
namespace ShareCode
{
    public class ProvinciaItems
    {
        public string email;
        public string provinciaName;

        public ProvinciaItems(string email, string provinciaName)
        {
            this.email = email;
            this.provinciaName = provinciaName;
        }

        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }

        public string ProvinciaName
        {
            get
            {
                return provinciaName;
            }
            set
            {
                provinciaName = value;
            }
        }
    }
}
