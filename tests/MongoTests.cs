/*
 * Tests EmailDispatcher.SaveEmailDetails against the database. Two batches are saved, then the
 * test checks the per-machine-and-sender master records, the stored details, and the dispatcher's
 * sent-count queries. Detail builds one record for machine M1 at a given local time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppModels;
using MongoDB.Driver;
using ShareCommon;
using Xunit;

namespace Tests
{
    public class MongoTests
    {
        /// <summary>
        /// Detail leaves Domain unset. The lastDay filter below still finds a.example rows, so
        /// saving fills Domain from the sender's address.
        /// </summary>
        static EmailDetail Detail(string sender, string receiver, DateTime time)
        {
            return new EmailDetail { MachineId = "M1", Sender = sender, Receiver = receiver, EmailTitle = "Hi", TimeSend = time.DateTimeToUnixTimestamp() };
        }

        [Fact]
        public void SaveEmailDetailsWritesMastersAndDetailsReadBackWithTheDispatcherFilters()
        {
            Ui.Reset();
            Assert.Equal("", EmailDispatcher.SaveEmailDetails(new List<EmailDetail>
            {
                Detail("news@a.example", "x@dest.example", DateTime.Now.AddHours(-2)),
                Detail("news@a.example", "y@dest.example", DateTime.Now.AddHours(-1)),
                Detail("info@b.example", "z@dest.example", DateTime.Now.AddDays(-3))
            }));
            // The second batch replaces the existing master with upsert and adds to its counts.
            Assert.Equal("", EmailDispatcher.SaveEmailDetails(new List<EmailDetail> { Detail("news@a.example", "w@dest.example", DateTime.Now) }));

            var db = DB.Get();
            var masters = db.GetCollection<EmailMaster>(FCollectionName.EmailMasters);
            var found = masters.Find(Builders<EmailMaster>.Filter.In(m => m.Id, new[] { "M1news@a.example", "M1info@b.example" })).ToList();
            Assert.Equal(2, found.Count);
            Assert.Equal(3, found.Single(m => m.Sender == "news@a.example").Count);
            Assert.Equal(3, found.Single(m => m.Sender == "news@a.example").ToDaySend);

            var details = db.GetCollection<EmailDetail>(FCollectionName.EmailDetails);
            // a.example rows in the last 24 hours: x (-2h), y (-1h) and w (now) make 3. The
            // b.example row is three days old.
            var lastDay = Builders<EmailDetail>.Filter.Eq(x => x.Domain, "a.example") & Builders<EmailDetail>.Filter.Gte(x => x.TimeSend, DateTime.Now.AddDays(-1).DateTimeToUnixTimestamp());
            Assert.Equal(3, details.CountDocuments(lastDay));
            // All four details from both batches share MachineId M1.
            Assert.Equal(4, details.Find(Builders<EmailDetail>.Filter.Eq(x => x.MachineId, "M1")).Count());
            Assert.Equal(3L, EmailDispatcher.GetTotalSentCount("news@a.example"));
            Assert.Equal(3L, EmailDispatcher.GetTodaySentCount("news@a.example"));
        }
    }
}
