/*
 * Response envelope: a Success flag, a Message, a Count and whichever of the master, detail or
 * bounce lists a call filled in. Lists that are never assigned stay null, so readers should check
 * before iterating.
 */
using System.Collections.Generic;

namespace ShareCommon
{
	public class ApiResult
	{
		private bool _Success;
		private string _Message;
		private long _Count;
		private List<EmailMaster> _EmailMasters;
		private List<EmailDetail> _EmailDetails;
		private List<EmailBounce> _EmailBounces;
		public bool Success { get => _Success; set => _Success = value; }
		public string Message { get => _Message; set => _Message = value; }
		public long Count { get => _Count; set => _Count = value; }
		public List<EmailMaster> EmailMasters { get => _EmailMasters; set => _EmailMasters = value; }
		public List<EmailDetail> EmailDetails { get => _EmailDetails; set => _EmailDetails = value; }
		public List<EmailBounce> EmailBounces { get => _EmailBounces; set => _EmailBounces = value; }
	}
}
