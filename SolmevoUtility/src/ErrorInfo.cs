/*
 * Collects coded errors as a list of items, each with a code, message and optional exception. The
 * add overloads append an item and return true only when the code is Success, letting callers
 * record and test in one step.
 */
using System;
using System.Collections.Generic;

namespace Solmevo.Utility {
	public class ErrorItem {	
		public ErrorCode code;
		public string message;
		public Exception exception;

		public ErrorItem() {
			code = ErrorCode.Fail;
			message = "";
			exception = null;
		}

		/// <summary>
		/// ex must not be null, since its message is read.
		/// </summary>
		public ErrorItem(Exception ex) {
			code = ErrorCode.Exception;
			message = ex.Message;
			exception = ex;
		}

		/// <summary>
		/// The chained constructor first sets the exception's message and code, then the code is
		/// overridden.
		/// </summary>
		public ErrorItem(ErrorCode c, Exception ex) : this(ex) {
			code = c;
		}

		public ErrorItem(ErrorCode c, string msg, Exception ex) : this(ex) {
			code = c;
			message = msg;
		}

		public ErrorItem(ErrorCode c, string msg) : this() {
			code = c;
			message = msg;
		}
	}

	public class ErrorInfo : List<ErrorItem> {
		public ErrorInfo() : base() {
		}

		public ErrorInfo(ErrorCode c, string msg) {
			this.Add(new ErrorItem(c, msg));
		}

		public ErrorInfo(Exception ex) {
			this.Add(new ErrorItem(ex));
		}

		public bool add(ErrorCode c) {
			this.Add(new ErrorItem(c, ""));
			return (c == ErrorCode.Success);
		}

		public bool add(ErrorCode c, string msg) {
			this.Add(new ErrorItem(c, msg));
			return (c == ErrorCode.Success);
		}

		/// <summary>
		/// An exception alone is always treated as failure.
		/// </summary>
		public bool add(Exception ex) {
			this.Add(new ErrorItem(ex));
			return false;
		}

		public bool add(ErrorCode c, Exception ex) {
			this.Add(new ErrorItem(c, ex));
			return (c == ErrorCode.Success);
		}

		public bool add(ErrorCode c, string msg, Exception ex) {
			this.Add(new ErrorItem(c, msg, ex));
			return (c == ErrorCode.Success);
		}
	}
}
