/*
 * Checks the sync and workflow DTOs against System.Text.Json, along with the rule methods they
 * carry. One test reads a pending-changes sample, walks its nested messages, cases and video
 * calls, and rebuilds the clear request from their ChangedItemIds. Another serializes a template
 * request and reads a template response. The last pins each rule with values on either side of its
 * boundary.
 */
using System;
using System.Linq;
using System.Text.Json;
using Telbevo.HttpClient.Ebridge.Dtos.Messages;
using Telbevo.HttpClient.Ebridge.Dtos.Sync;
using Telbevo.HttpClient.Ebridge.Dtos.VideoCalls;
using Telbevo.HttpClient.Ebridge.Dtos.Workflow;
using Telbevo.HttpClient.Ebridge.Requests.Sync;
using Telbevo.HttpClient.Ebridge.Requests.Workflow;
using Telbevo.HttpClient.Ebridge.Responses.Sync;
using Telbevo.HttpClient.Ebridge.Responses.Workflow;
using Xunit;

namespace Telbevo.Tests
{
    public class EbridgeTests
    {
        /// <summary>
        /// One item per category. Some keys are left out, such as the message's Priority and
        /// ReceivedTime, the first event's Destinations and the video's ChangedItemIds, so the test
        /// can show they come back null. The two form file names differ in letter case.
        /// </summary>
        private const string PendingChanges = @"{
  ""Messages"": { ""TotalCount"": 1, ""Items"": [ { ""Id"": 1, ""Subject"": ""Intake"", ""SentTime"": ""2026-02-01T10:00:00Z"", ""ChangedItemIds"": [101, 102],
    ""Attachments"": [ { ""Id"": 11, ""ClientFileName"": ""Intake.GDF"" }, { ""Id"": 12, ""ClientFileName"": ""scan.pdf"" } ] } ] },
  ""Cases"": { ""TotalCount"": 1, ""Items"": [ { ""Id"": 2, ""TemplateGuid"": ""t1"", ""TemplateRevision"": 2, ""ChangedItemIds"": [201], ""Events"": [
    { ""Id"": 21, ""TypeId"": 4, ""ClientFileName"": ""intake.gdf"" },
    { ""Id"": 22, ""TypeId"": 5, ""SubTypeId"": 13, ""ClientFileName"": ""photo.jpg"", ""FileId"": 7,
      ""Destinations"": [ { ""Id"": 1, ""DeviceId"": 9, ""DisplayName"": ""Ward"", ""ItemOrder"": 1 } ],
      ""Fields"": [ { ""Id"": 1, ""Name"": ""Status"", ""Values"": [ { ""Id"": 1, ""Text"": ""Open"" } ] } ] } ] } ] },
  ""Videos"": { ""TotalCount"": 1, ""Items"": [ { ""Id"": 3, ""EndTime"": ""2026-02-01T11:00:00Z"", ""FileSize"": 2048,
    ""Participants"": [ { ""DeviceId"": 9, ""DisplayName"": ""Ward"" } ],
    ""RecordingFiles"": [ { ""DownloadUrl"": ""/recordings/3"", ""DownloadToken"": ""token"" } ] } ] }
}";

        [Fact]
        public void SyncRoundClearsChangedItems()
        {
            var response = JsonSerializer.Deserialize<GetPendingChangesResponse>(PendingChanges);

            var message = response.Messages.Items.Single();
            Assert.Equal("Intake", message.Subject);
            Assert.Null(message.Priority);
            Assert.Null(message.ReceivedTime);
            // The form check ignores letter case: Intake.GDF counts as a form and scan.pdf does
            // not.
            Assert.Equal(new[] { true, false }, message.Attachments.Select(a => a.IsForm()));

            var @case = response.Cases.Items.Single();
            Assert.Equal(2, @case.TemplateRevision);
            Assert.True(@case.Events[0].IsForm());
            // A missing list key deserializes to null rather than to an empty list.
            Assert.Null(@case.Events[0].Destinations);
            var upload = @case.Events[1];
            Assert.True(upload.IsUploadedAttachment());
            Assert.Equal("Ward", upload.Destinations.Single().DisplayName);
            Assert.Equal("Open", upload.Fields.Single().Values.Single().Text);

            var video = response.Videos.Items.Single();
            Assert.Equal(9, video.Participants.Single().DeviceId);
            Assert.Equal("token", video.RecordingFiles.Single().DownloadToken);
            Assert.Null(video.ChangedItemIds);

            // Cast gives the sequence the ISyncable element type, so the three lists of different
            // DTO types can be concatenated.
            var items = response.Messages.Items.Cast<ISyncable>().Concat(response.Cases.Items).Concat(response.Videos.Items);
            var request = new ClearPendingChangesRequest { ProcessedItemIds = items.Where(i => i.ChangedItemIds != null).SelectMany(i => i.ChangedItemIds).ToList() };
            // The Where drops the video, whose list is null, leaving 101 and 102 from the message
            // followed by 201 from the case.
            Assert.Equal(@"{""ProcessedItemIds"":[101,102,201]}", JsonSerializer.Serialize(request));
        }

        [Fact]
        public void TemplateRequestAndResponse()
        {
            // The constructor arguments land in Guid, Revision and IncludeJson, and the property
            // names are serialized unchanged.
            Assert.Equal(@"{""Guid"":""t1"",""Revision"":2,""IncludeJson"":true}", JsonSerializer.Serialize(new GetTemplateRequest("t1", 2, true)));

            // Json is a string property, so the escaped template text comes back as raw JSON text
            // and is not parsed.
            var template = JsonSerializer.Deserialize<GetTemplateResponse>(@"{""Template"":{""Guid"":""t1"",""Revision"":2,""Json"":""{\""Pages\"":[]}""}}").Template;
            Assert.Equal("t1", template.Guid);
            Assert.Equal(2, template.Revision);
            Assert.Equal(@"{""Pages"":[]}", template.Json);
        }

        [Fact]
        public void Rules()
        {
            // A null ClientFileName gives false, for both Event and Attachment.
            Assert.False(new Event().IsForm());
            Assert.False(new Event { ClientFileName = "scan.pdf" }.IsForm());
            Assert.True(new Event { ClientFileName = "A.GDF" }.IsForm());
            Assert.False(new Attachment().IsForm());
            Assert.False(new Attachment { ClientFileName = "scan.pdf" }.IsForm());
            Assert.True(new Attachment { ClientFileName = "A.GDF" }.IsForm());

            // Only TypeId 5 together with SubTypeId 13 counts; changing either number gives false.
            Assert.True(new Event { TypeId = 5, SubTypeId = 13 }.IsUploadedAttachment());
            Assert.False(new Event { TypeId = 5, SubTypeId = 12 }.IsUploadedAttachment());
            Assert.False(new Event { TypeId = 4, SubTypeId = 13 }.IsUploadedAttachment());

            // A FileSize of 1 already counts as downloaded, while 0 does not.
            Assert.True(new VideoCall { FileSize = 1 }.IsDownloaded);
            Assert.False(new VideoCall { FileSize = 0 }.IsDownloaded);

            // With a two-day window, an end 1.5 days ago is inside and one 2.5 days ago is
            // outside; the half-day margins keep the live clock from tipping the result. An end
            // time in the future also passes.
            Assert.True(new VideoCall { EndTime = DateTime.UtcNow.AddDays(-1.5) }.IsAvailableForDownload(2));
            Assert.False(new VideoCall { EndTime = DateTime.UtcNow.AddDays(-2.5) }.IsAvailableForDownload(2));
            Assert.True(new VideoCall { EndTime = DateTime.UtcNow.AddDays(1) }.IsAvailableForDownload(2));
        }
    }
}
