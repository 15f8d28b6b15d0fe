using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Filters;
using ShareCommon;

namespace DataAccess.LitedbDataProviders
{
    public class EmailDetailLitedbDataProvider
    {
        const string CollectionName = "EmailDetails";

        public void Insert(List<EmailDetail> emailDetails)
        {
            using (var db = LiteDbContext.Open())
            {
                var collection = db.GetCollection<EmailDetail>(CollectionName);
                collection.EnsureIndex(x => x.TimeSend);
                collection.InsertBulk(emailDetails);
            }
        }

        /// <summary>
        /// The date range covers whole days, from the start of the earlier date's day to the end
        /// of the later one's, whichever way round the two dates come. Newest first.
        /// </summary>
        public IEnumerable<EmailDetail> Filter(EmailDetailFilter filter)
        {
            var fromDate = Math.Min(filter.FromDate, filter.ToDate).UnixTimeStampToDateTime().Date.DateTimeToUnixTimestamp();
            var toDate = Math.Max(filter.FromDate, filter.ToDate).UnixTimeStampToDateTime().Date.AddDays(1).DateTimeToUnixTimestamp();
            var machineId = filter.MachineId;
            var sender = (filter.Sender ?? string.Empty).Trim();
            var receiver = (filter.Receiver ?? string.Empty).Trim();
            using (var db = LiteDbContext.Open())
            {
                var query = db.GetCollection<EmailDetail>(CollectionName).Query()
                    .Where(x => x.MachineId == machineId && x.TimeSend >= fromDate && x.TimeSend < toDate);
                if (sender.Length > 0)
                {
                    query = query.Where(x => x.Sender == sender);
                }
                if (receiver.Length > 0)
                {
                    query = query.Where(x => x.Receiver == receiver);
                }
                return query.OrderByDescending(x => x.TimeSend)
                    .Skip((filter.PageIndex - 1) * filter.PageSize)
                    .Limit(filter.PageSize)
                    .ToList();
            }
        }
    }
}
