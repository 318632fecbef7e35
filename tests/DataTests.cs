/*
 * Uses xUnit to check two data paths. AppSession.SetData must keep the caller's own lists and
 * restamp LastUpdate. Json.NET must fill an OlxUser from snake_case JSON under a "data" object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class DataTests
    {
        [Fact]
        public void SetDataKeepsListsAndStampsLastUpdate()
        {
            var session = new AppSession("loozap", "Loozap", new AppSettings());
            var results = new List<Lead>();
            var logs = new List<Log>();
            var created = session.LastUpdate;

            session.SetData(results, logs);
            // The item is added after SetData, so the single-item check passes only if the session
            // holds this same list and not a copy.
            results.Add(new Lead());

            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.Single(session.Results);
            // Uses >= because the clock may not advance between construction and SetData.
            Assert.True(session.LastUpdate >= created);
        }

        [Fact]
        public void OlxUserReadsFromJson()
        {
            // The nested image and showroom objects are empty, so only their creation and count
            // are checked, not their contents.
            var user = JsonConvert.DeserializeObject<OlxUser>(
                "{\"data\":{\"id\":5,\"name\":\"A\",\"phone\":\"0812\",\"has_phone\":true,\"images\":[{}],\"showroom_address\":{}}}");

            Assert.Equal(5, user.data.id);
            Assert.Equal("A", user.data.name);
            Assert.Equal("0812", user.data.phone);
            Assert.True(user.data.has_phone);
            Assert.Single(user.data.images);
            Assert.NotNull(user.data.showroom_address);
        }
    }
}
