/*
 * Uploads a local file to the web service in chunks on a BackgroundWorker, starting at the byte
 * offset passed as the worker argument so a transfer can resume. Each chunk is sent with its file
 * offset, and progress is reported after each successful send. A failed send rewinds the stream
 * and retries the same bytes until the retry limit is passed. With hash verification on, the local
 * hash is computed, the upload is committed, and the comparison of local and server hashes becomes
 * the worker result.
 */
using System;
using Alvilix.MivaLiaClient.ECWS;
using System.IO;
using System.ComponentModel;
using Alvilix.MivaLiaClient.Resources;
using System.Threading;

namespace Alvilix.MivaLiaClient.MTOM
{
    public class FileTransferUpload : FileTransferBase
    {
        #region Constructor
        
        /// <param name="aWebService">
        /// companySession webservice
        /// </param>
        public FileTransferUpload(Advertisement aAdvertisement, ClientWS aWebService)
            :
            base(aAdvertisement, aWebService)
        {
        }

        public FileTransferUpload()
            :
            base()
        {
        }
        #endregion


        // To test backgroundworker more easily ...
        public void RunWorkerSync(DoWorkEventArgs e)
        {
            // Runs the work on the calling thread, then raises completion with the result, no
            // error and no cancel. An exception from OnDoWork reaches the caller instead of the
            // completion event.
            OnDoWork(e);
            base.OnRunWorkerCompleted(new RunWorkerCompletedEventArgs(e.Result, null, false));

        }
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);
            // e.Argument must be text that parses as a long. It is both where reading starts and
            // the offset sent with the first chunk.
            Offset = long.Parse(e.Argument.ToString());

            int lLoop = 0;
            LocalFileName = Path.GetFileName(LocalFilePath);

            if (AutoSetChunkSize)
            {
                ChunkSize = 16384;
            }

            if (!File.Exists(LocalFilePath))
            {
                throw new Exception(String.Format("Could not find file {0}", LocalFilePath));
            }

            long fileLength = new FileInfo(LocalFilePath).Length;
            String fileLengthFormatted = CalcFileSize(fileLength);
            byte[] chunk = new byte[ChunkSize];

            using (FileStream source = new FileStream(LocalFilePath, FileMode.Open, FileAccess.Read))
            {
                source.Position = Offset;

                int readCount;
                do
                {
                    readCount = source.Read(chunk, 0, ChunkSize);

                    // last chunk of file?
                    if (readCount != chunk.Length)
                    {
                        // A short read marks the end of the file, so the buffer is trimmed to send
                        // only the bytes read. For example, 5000 bytes left with a 16384-byte
                        // chunk sends a 5000-byte array.
                        ChunkSize = readCount;
                        byte[] lastChunk = new byte[readCount];
                        Array.Copy(chunk, lastChunk, readCount);
                        chunk = lastChunk;
                    }
                    // Stops when the offset already sits at the end, such as a file whose length
                    // is an exact multiple of the chunk size.
                    if (chunk.Length == 0) break;

                    try
                    {
                        WebService.CompanySession_AppendFileChunk(LocalFileName, chunk, Offset);
                        if (AutoSetChunkSize)
                        {
                            // Once every ChunkSizeSampleInterval passes, the clock starts after
                            // one send and the chunk size is recalculated after the next, timing a
                            // single send. The buffer is then reallocated to the new size.
                            int mod = lLoop % ChunkSizeSampleInterval;
                            if (mod == 0)
                            {
                                StartTime = DateTime.Now;
                            }
                            else if (mod == 1)
                            {
                                CalcAndSetChunkSize();
                                chunk = new byte[ChunkSize];
                            }
                        }

                        Offset += readCount;

                        String message = String.Format("{0} {1} / {2}",
                            Resource.Transfered, CalcFileSize(Offset), fileLengthFormatted);

                        // Decimal division keeps the fraction: 8192 of 32768 bytes gives 25.
                        ReportProgress((int)((decimal)Offset / fileLength * 100), message);
                    }
                    catch (Exception exception)
                    {
                        // Rewinding by readCount makes the next pass reread and resend the same
                        // chunk. Because of the post-increment, a MaxRetries of 3 throws on the
                        // fourth failure.
                        source.Position -= readCount;
                        if (NumRetries++ >= MaxRetries)
                        {
                            source.Close();

                            throw new Exception(
                                String.Format("Error occurred during upload, too many retries. \n{0}",
                                exception.ToString()));
                        }
                    }

                    lLoop++;

                } while (readCount > 0 && !CancellationPending);
            }

            if (CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            if (IncludeHashVerification)
            {
                ReportProgress(99, String.Format("{0}...", Resource.CheckingFile));

                // Join blocks the worker until the local hash is ready for the commit call.
                HashThread = new Thread(new ThreadStart(CheckLocalFileHash));
                HashThread.Start();
                HashThread.Join();


                // The commit call returns the server's hash, so its timeout is raised to 600000
                // and set back to 30000 afterward.
                this.WebService.Timeout = 600000;

            #region upload's transation finished ... send request to sever to compare hashes

                // A null Advertisement commits the upload as an XML export file.
                if (Advertisement == null)
                {
                    RemoteFileHash = WebService.CompanySession_CommitXmlExportFileUpload(LocalFileHash);
                }
                else
                {
                    RemoteFileHash = WebService.CompanySession_CommitAdvertisementFileUpload(
                        Advertisement, LocalFileHash);
                }
            #endregion

                this.WebService.Timeout = 30000;

                if (LocalFileHash == RemoteFileHash)
                {
                    e.Result = String.Format("Hashes match exactly\r\nLocal hash:  {0}\r\nServer hash: {1}",
                        LocalFileHash, RemoteFileHash);
                }
                else
                {
                    e.Result = String.Format("Hashes are different!\r\nLocal hash:  {0}\r\nServer hash: {1}",
                        LocalFileHash, RemoteFileHash);
                }
            }
        }
    }
}
