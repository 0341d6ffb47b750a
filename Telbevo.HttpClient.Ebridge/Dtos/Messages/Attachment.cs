/*
 * Holds one message attachment's server path, client file name and the encryption values (IV,
 * salt, iterations, type) stored with it.
 */
using System;
using System.IO;

namespace Telbevo.HttpClient.Ebridge.Dtos.Messages
{
    public class Attachment
    {
        public long Id { get; set; }
        public string ServerFilePath { get; set; }
        public string ClientFileName { get; set; }
        public long EncryptionTypeId { get; set; }
        public string IV { get; set; }
        public string Salt { get; set; }
        public int Iterations { get; set; }

        public bool IsForm()
        {
            // A null name yields false; case is ignored, so "scan.GDF" counts but "scan.gdf.txt"
            // does not.
            return ClientFileName != null && Path.GetExtension(ClientFileName).Equals(".gdf", StringComparison.OrdinalIgnoreCase);
        }
    }
}
