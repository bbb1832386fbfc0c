/*
 * Turns a Multipart into MIME bytes when read, and rebuilds the Multipart's parts from MIME
 * multipart bytes written into it. On the first Read it queues the preamble, a boundary and
 * encoding stream for each part, and a closing boundary, then drains them in order. Write runs a
 * three-state machine: it collects the preamble up to the first boundary line, feeds a part until
 * the next delimiter, then checks the rest of that line to tell a plain boundary, the closing one,
 * or ordinary text that only began like a boundary. m_sigWriteStream keeps the current part's
 * writer while m_writeStream may point at the short line probe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Briderix.Mail;

namespace ImapCommands
{
    internal class MultipartWriteStream : MessageStream
    {
        private enum WriteState { FirstPartBoundary, PartBoundary, Crlf }

        /// <summary>
        /// The write side starts ready to collect the preamble; the read side is built only on the
        /// first Read.
        /// </summary>
        public MultipartWriteStream(Multipart part)
        {
            m_part = part;

            MemoryStream ms = new MemoryStream();
            m_writeStream = new LimitedLineWriter(ms, FirstPartBoundary);
            m_writeState = WriteState.FirstPartBoundary;
        }
        #region Read
        public override int Read(byte[] buffer, int offset, int count)
        {
            // Built once; with no parts only the preamble is produced, and no closing boundary is
            // added.
            if (m_readStreams == null)
            {
                m_readStreams = new List<Stream>();
                
                if (!string.IsNullOrEmpty(m_part.Parts.Text))
                {
                    m_readStreams.Add(new MemoryStream(Encoding.ASCII.GetBytes(m_part.Parts.Text)));
                }
                foreach (Part p in m_part.Parts)
                {
                    // Each part, the first included, is preceded by CRLF, the boundary and CRLF,
                    // so output with an empty preamble begins with a CRLF.
                    m_readStreams.Add(CreateBoundaryStream(false));
                    m_readStreams.Add(p.GetEncodingStream());
                }
                if (m_part.Parts.Count > 0)
                {
                    m_readStreams.Add(CreateBoundaryStream(true));
                }
            }

            int read = 0;
            while (count > read && m_readStreams.Count > 0)
            {
                int i = m_readStreams[0].Read(buffer, offset + read, count - read);
                read += i;
                m_Position += i;

                // A zero-byte read means the head stream is used up, so it is closed and dropped;
                // Read returns 0 only once every queued stream is gone.
                if (i == 0)
                {
                    m_readStreams[0].Close();
                    m_readStreams.RemoveAt(0);
                }
            }
            return read;
        }
        internal MemoryStream CreateBoundaryStream(bool lastBoundary)
        {
            MemoryStream ms = new MemoryStream();
            byte[] buf = PartBoundary;
            ms.Write(buf, 0, buf.Length);
            // For boundary "b" this builds "\r\n--b\r\n", or "\r\n--b--\r\n" for the closing one;
            // Position is reset so the stream is read from its start.
            if (lastBoundary)
            {
                ms.Write(new byte[] { 0x2d, 0x2d }, 0, 2);
            }
            ms.Write(ImapConstants.CrLfBytes, 0, 2);
            ms.Position = 0;
            return ms;
        }
        private byte[] FirstPartBoundary
        {
            get
            {
                // Used only as the first write limit; the opening delimiter has no leading CRLF
                // because it may start the body.
                string boundary = "--" + m_part.ContentType.Boundary + "\r\n";
                return Encoding.ASCII.GetBytes(boundary);
            }
        }
        private byte[] PartBoundary
        {
            get
            {
                string boundary = "\r\n--" + m_part.ContentType.Boundary;
                return Encoding.ASCII.GetBytes(boundary);
            }
        }
        private byte[] EndPartBoundary
        {
            get
            {
                string boundary = "\r\n--" + m_part.ContentType.Boundary + "--";
                return Encoding.ASCII.GetBytes(boundary);
            }
        }
        #endregion

        #region Write
        public override void Write(byte[] buffer, int offset, int count)
        {
            // After the closing delimiter has been seen the writer is null, and any further bytes
            // are ignored.
            if (m_writeStream == null)
            {
                return;
            }

            m_Position += count;
            while (count > 0)
            {
                // The writer takes input up to its delimiter and reports how much it consumed;
                // CanWrite false means the delimiter was reached and the state must advance.
                int irc = m_writeStream.WriteToLimit(buffer, offset, count);
                offset += irc;
                count -= irc;
                if (!m_writeStream.CanWrite)
                {
                    switch (m_writeState)
                    {
                        case WriteState.FirstPartBoundary:
                            {
                                string preamble = Encoding.ASCII.GetString((m_writeStream.InnerStream as MemoryStream).ToArray());
                                // Everything before the first delimiter becomes the preamble, with
                                // trailing whitespace trimmed.
                                m_part.Parts.Text = preamble.TrimEnd();

                                // For multipart/signed with no parts yet, the part's PartStream is
                                // created with true; otherwise it is created with false.
                                if (m_part.ContentType.MediaType.Equals("multipart/signed", StringComparison.OrdinalIgnoreCase) && m_part.Parts.Count == 0)
                                {
                                    // first part of a signed multipart
                                    m_writeStream = m_sigWriteStream = new LimitedLineWriter(new PartStream(true), PartBoundary);
                                }
                                else
                                {
                                    m_writeStream = m_sigWriteStream = new LimitedLineWriter(new PartStream(false), PartBoundary);
                                }
                                m_writeState = WriteState.PartBoundary;

                            } break;
                        case WriteState.PartBoundary:
                            {
                                // After "\r\n--boundary" the rest of that line, up to CRLF, is
                                // collected on its own to decide what kind of delimiter was found.
                                m_writeStream = new LimitedLineWriter(new MemoryStream(), ImapConstants.CrLfBytes);
                                m_writeState = WriteState.Crlf;

                            } break;
                        case WriteState.Crlf:
                            {
                                // Nothing between the boundary and CRLF means an ordinary
                                // delimiter: the current part is finished and added, and a new
                                // part writer starts.
                                if ((m_writeStream.InnerStream as MemoryStream).Length == 0)
                                {
                                    // plain boundary line: the current part is complete
                                    m_sigWriteStream.Flush();

                                    m_sigWriteStream.Close();

                                    m_part.Parts.Add((m_sigWriteStream.InnerStream as PartStream).GetSourcePart());

                                    if (m_part.ContentType.MediaType.Equals("multipart/signed", StringComparison.OrdinalIgnoreCase) && m_part.Parts.Count == 0)
                                    {
                                        // first part of a signed multipart
                                        m_writeStream = m_sigWriteStream = new LimitedLineWriter(new PartStream(true), PartBoundary);
                                    }
                                    else
                                    {
                                        m_writeStream = m_sigWriteStream = new LimitedLineWriter(new PartStream(false), PartBoundary);
                                    }

                                    m_writeState = WriteState.PartBoundary;
                                    continue;
                                }
                                byte[] brc = (m_writeStream.InnerStream as MemoryStream).ToArray();
                                string hyphens = Encoding.ASCII.GetString(brc);
                                // "--" marks the closing delimiter: the last part is added and
                                // writing stops, so any text after it is dropped.
                                if (hyphens == "--")
                                {
                                    m_sigWriteStream.Flush();

                                    m_sigWriteStream.Close();

                                    m_part.Parts.Add((m_sigWriteStream.InnerStream as PartStream).GetSourcePart());

                                    m_writeStream = null;
                                    return;
                                }
                                else
                                {
                                    // return the text to the part stream
                                    m_sigWriteStream.InnerStream.Write(PartBoundary, 0, PartBoundary.Length);
                                    m_sigWriteStream.InnerStream.Write(brc, 0, brc.Length);
                                    m_sigWriteStream.InnerStream.Write(ImapConstants.CrLfBytes, 0, 2);

                                    // The part writer is reset before it is used again; with
                                    // boundary "b", a line such as "\r\n--bx" plus CRLF stays
                                    // inside the part's data.
                                    m_sigWriteStream.Reset();
                                    m_writeStream = m_sigWriteStream;

                                    m_writeState = WriteState.PartBoundary;

                                    continue;
                                }
                            }
                    }
                }
            }
        }
        #endregion

        #region Flush
        public override void Flush()
        {
            // Runs only when writing stopped without a closing delimiter while a part was being
            // collected; after "--" m_writeStream is null, so the last part is not added twice.
            if (m_writeStream != null && m_sigWriteStream != null)
            {
                m_sigWriteStream.Flush();
                m_sigWriteStream.Close();
                Part p = (m_sigWriteStream.InnerStream as PartStream).GetSourcePart();
                if (p != null)
                {
                    m_part.Parts.Add(p);
                }
            }
            base.Flush();
        }
        #endregion

        private Multipart m_part;
        private List<Stream> m_readStreams;
        /// <summary>
        /// Writer now taking input: the preamble collector, a part writer or the CRLF probe; null
        /// after the closing delimiter.
        /// </summary>
        private LimitedLineWriter m_writeStream;
        /// <summary>
        /// Writer of the part being collected, kept while the probe runs so that the part can be
        /// finished or resumed.
        /// </summary>
        private LimitedLineWriter m_sigWriteStream;
        private WriteState m_writeState;
    }
}
