/*
 * Records one CRM visit. Date and time are kept as strings, the account is given by code, name and
 * integer Kol, Moeen and Tafsili codes, and HaveAlarm is an int rather than a bool.
 */
namespace BravoFen.Domains.Crm
{
    public class CrmVisitDua
    {
        public int ID { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string AccCode { get; set; }
        public string AccName { get; set; }
        public int KolCode { get; set; }
        public int MoeenCode { get; set; }
        public int TafsiliCode { get; set; }
        public string Agent { get; set; }
        public string User { get; set; }
        public string Comment { get; set; }
        public int HaveAlarm { get; set; }
    }
}
