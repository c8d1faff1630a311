/*
 * Builds fixed, in-memory trees of download categories that are linked by ParentId; nothing is
 * read from storage. Init returns ten entries: five top-level items under parent 100, a training
 * branch under 108, and a links branch where 104 sits under 110 and 107 under 104. InitSite
 * returns only the three software categories 101, 102 and 106. ID 100 has no entry of its own, so
 * looking up a root's parent finds nothing, and every entry carries Tag "N".
 */
using System.Collections.Generic;

namespace GaldaTec.ViewModels
{
    public class DownloadCategory
    {
        public int ID { get; set; }
        public string Title { get; set; }
        public int ParentId { get; set; }
        public string Tag { get; set; }
        /// <summary>
        /// The list is in insertion order, not ID order. Every parent is added before its children:
        /// 108 comes before 103, 109 and 105, and 110 before 104, which comes before 107.
        /// </summary>
        public static List<DownloadCategory> Init()
        {
            List<DownloadCategory> lstRetn = new List<DownloadCategory>();
            // One variable is reused for every entry, but each assignment creates a new object
            // before Add, so the list never holds the same reference twice.
            DownloadCategory downloadCategory = new DownloadCategory { ID = 101, Title = "نرم افزارهای ویندوز", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 102, Title = "نرم افزار های اندروید", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 108, Title = "آموزش", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 103, Title = "آموزش پارسیان اندروید-اندروید", Tag = "N", ParentId = 108 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 109, Title = "آموزش پارسیان اندروید-گارسون", Tag = "N", ParentId = 108 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 105, Title = "آموزش پارسیان اندروید-ویندوز", Tag = "N", ParentId = 108 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 106, Title = "نرم افزارهای کارتخوان", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 110, Title = "لینکها", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 104, Title = "لینک های اصلی", Tag = "N", ParentId = 110 };
            lstRetn.Add(downloadCategory);

            // This is the deepest entry: 107 sits under 104, 104 under 110, and 110 under 100, so
            // it is three levels below the root id.
            downloadCategory = new DownloadCategory { ID = 107, Title = "لینک عکس ها", Tag = "N", ParentId = 104 };
            lstRetn.Add(downloadCategory);

            return lstRetn;
        }
        /// <summary>
        /// Uses the same values as the software entries 101, 102 and 106 of Init, but as fresh
        /// instances; the training and link branches are left out.
        /// </summary>
        public static List<DownloadCategory> InitSite()
        {
            List<DownloadCategory> lstRetn = new List<DownloadCategory>();
            DownloadCategory downloadCategory = new DownloadCategory { ID = 101, Title = "نرم افزارهای ویندوز", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 102, Title = "نرم افزار های اندروید", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            downloadCategory = new DownloadCategory { ID = 106, Title = "نرم افزارهای کارتخوان", Tag = "N", ParentId = 100 };
            lstRetn.Add(downloadCategory);

            return lstRetn;
        }
    }
}
