/*
 * Runs one of two commands chosen by the arguments. "form" reads a saved form XML file and prints
 * each looked-up field as a label and a value. "changes" reads a pending-changes JSON file, prints
 * its messages, cases and video calls, and then prints the clear request that would acknowledge
 * them. Both paths only read and print. The changes path gathers every item as ISyncable so that
 * their ChangedItemIds can be flattened into one request at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml.Serialization;
using Telbevo.Forms.State;
using Telbevo.Forms.Xml;
using Telbevo.HttpClient.Ebridge.Dtos.Sync;
using Telbevo.HttpClient.Ebridge.Requests.Sync;
using Telbevo.HttpClient.Ebridge.Responses.Sync;

namespace Telbevo.Example
{
    /// <summary>
    /// Calls the two libraries as a server-side program would and prints what they return.
    /// </summary>
    public static class Program
    {
        // Days after its end that this example still takes a video call's recording.
        private const int MaxDownloadDays = 30;

        public static int Main(string[] args)
        {
            // Exactly two arguments are needed; anything else, including a known command without
            // its path, falls to the usage line and exit code 1.
            if (args.Length == 2 && args[0] == "form")
            {
                PrintForm(args[1]);
            }
            else if (args.Length == 2 && args[0] == "changes")
            {
                PrintChanges(args[1]);
            }
            else
            {
                Console.WriteLine("usage: example form FILE.gdf | example changes FILE.json");
                return 1;
            }

            return 0;
        }

        private static void PrintForm(string path)
        {
            XmlForm form;
            using (var stream = File.OpenRead(path))
            {
                // Deserialized inside the using so the file is closed before the lookup is built;
                // the cast holds because the serializer was made for XmlForm.
                form = (XmlForm)new XmlSerializer(typeof(XmlForm)).Deserialize(stream);
            }

            // Factory.Create reduces the template and its save events to one value per field, so
            // each field prints once with its label.
            foreach (var value in FormDictionary.Factory.Create(form).Values)
            {
                Console.WriteLine($"{value.DisplayName}: {value.Value}");
            }
        }

        private static void PrintChanges(string path)
        {
            var response = JsonSerializer.Deserialize<GetPendingChangesResponse>(File.ReadAllText(path));
            var items = new List<ISyncable>();

            // Each category is null when the response did not return it.
            foreach (var message in response.Messages?.Items ?? new())
            {
                Console.WriteLine($"message {message.Id}: {message.Subject}");
                foreach (var attachment in message.Attachments)
                {
                    Console.WriteLine($"  attachment {attachment.ClientFileName}: form {attachment.IsForm()}");
                }
                items.Add(message);
            }

            foreach (var @case in response.Cases?.Items ?? new())
            {
                Console.WriteLine($"case {@case.Id}: template {@case.TemplateGuid} revision {@case.TemplateRevision}");
                foreach (var @event in @case.Events)
                {
                    Console.WriteLine($"  event {@event.Id}: form {@event.IsForm()}, uploaded attachment {@event.IsUploadedAttachment()}");
                }
                items.Add(@case);
            }

            foreach (var video in response.Videos?.Items ?? new())
            {
                // MaxDownloadDays is the window passed to IsAvailableForDownload, counted from the
                // call's EndTime.
                Console.WriteLine($"video call {video.Id}: downloaded {video.IsDownloaded}, available for download within {MaxDownloadDays} days {video.IsAvailableForDownload(MaxDownloadDays)}");
                items.Add(video);
            }

            // Flattens in gathering order, messages then cases then videos, and skips items whose
            // ChangedItemIds is null: a message with 101 and 102 and a case with 201 give 101,
            // 102, 201.
            var request = new ClearPendingChangesRequest
            {
                ProcessedItemIds = items.Where(i => i.ChangedItemIds != null).SelectMany(i => i.ChangedItemIds).ToList()
            };
            Console.WriteLine(JsonSerializer.Serialize(request));
        }
    }
}
