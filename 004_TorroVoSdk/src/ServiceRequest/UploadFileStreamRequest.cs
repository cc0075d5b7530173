/*
 * A WCF message contract for a streamed upload: a required header object plus a body stream,
 * disposable so the stream can be released after use. The constructor flag decides who owns the
 * stream: when it is true, neither CloseStream nor Dispose closes it. Dispose works only once,
 * guarded by a flag, and the finalizer path never touches the stream.
 */
using System;
using System.IO;
using System.ServiceModel;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// SR 受信用
    /// </summary>
    [MessageContract]
    public class UploadFileStreamRequest : IDisposable
    {
        /// <summary>
        /// true の場合、解放時にストリームを閉じない。
        /// </summary>
        private readonly bool _leaveStreamOpen;

        /// <summary>
        /// Dispose 済みかどうかのフラグ
        /// </summary>
        private bool IsDisposed;

        /// <summary>
        /// ctor
        /// </summary>
        public UploadFileStreamRequest()
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="leaveStreamOpen">解放時にストリームを開いたままにするかどうか</param>
        public UploadFileStreamRequest(bool leaveStreamOpen)
        {
            // The parameterless constructor leaves this false, so by default the request closes
            // its stream.
            this._leaveStreamOpen = leaveStreamOpen;
        }

        /// <summary>
        /// ヘッダ部
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public UploadFileStreamRequestContract UploadRequest { get; set; }

        /// <summary>
        /// データ部
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream DataStream { get; set; }

        /// <summary>
        /// ストリームを閉じる
        /// </summary>
        internal void CloseStream()
        {
            if (!this._leaveStreamOpen)
            {
                // Unlike Dispose, this leaves DataStream set and IsDisposed false, so a later
                // Dispose closes the same stream again.
                this.DataStream?.Close();
            }
        }

        /// <summary>
        /// 解放
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Cleanup has already run, so the finalizer call is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        /// <param name="disposing">解放するか。</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // When the finalizer calls this, disposing is false and the stream is left alone.
            if (disposing && (this.DataStream != null) && !this._leaveStreamOpen)
            {
                this.DataStream.Close();
                this.DataStream = null;
            }
            this.IsDisposed = true;
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~UploadFileStreamRequest()
        {
            this.Dispose(false);
        }
    }
}
