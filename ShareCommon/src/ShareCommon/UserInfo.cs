/*
 * Holds a user's machine id, contact details and creation time. CreatedDateStr renders CreatedDate
 * as "yyyy-MM-dd HH:mm:ss" text, or gives "N/A" when the value is zero or less or the conversion
 * throws.
 */
namespace ShareCommon
{
	public class UserInfo
	{
		private string _MachineId;
		private string _Email;
		private string _Phone;
		private string _Name;
		private long _CreatedDate;
		private object _DocumentSnapshot;

		public string MachineId { get => _MachineId; set => _MachineId = value; }
		public string Email { get => _Email; set => _Email = value; }
		public string Phone { get => _Phone; set => _Phone = value; }
		public string Name { get => _Name; set => _Name = value; }
		
		public long CreatedDate { get => _CreatedDate; set => _CreatedDate = value; }
		public string CreatedDateStr
		{
			get
			{
				if (CreatedDate > 0)
				{
					try
					{
						var da = Extensions.UnixTimeStampToDateTime(CreatedDate);
						return da.ToString("yyyy-MM-dd HH:mm:ss");
					}
					catch
					{
					}

				}
				return "N/A";
			}
		}
		/// <summary>
		/// Typed as object, so callers must cast it back to whatever they stored.
		/// </summary>
		public object DocumentSnapshot { get => _DocumentSnapshot; set => _DocumentSnapshot = value; }
	}
}
