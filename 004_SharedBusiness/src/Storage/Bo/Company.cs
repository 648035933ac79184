using Shared.Connect.Http.BaWay;

namespace Shared.Business.Storage.Bo
{
    /// <summary>A taxi company, as the reference data sync gives it.</summary>
    public class Company
    {
        public int CompanyKey { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }

        /// <summary>The name the company is known by, shown in messages.</summary>
        public string Reputation { get; set; }

        public Company()
        {
        }

        public Company(SyncCompany company)
        {
            CompanyKey = company.CompanyKey;
            Name = company.Name;
            Phone = company.Phone;
            Reputation = company.Reputation;
        }
    }
}
