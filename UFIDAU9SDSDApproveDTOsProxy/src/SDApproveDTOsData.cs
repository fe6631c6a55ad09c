using System.Collections;

namespace UFIDA.U9.SD.SDApproveDTOs
{
	/// <summary>
	/// A bill to approve, named by its ID and Code.
	/// </summary>
	public class SDApproveIDCodeDTOData
	{
		public long ID { get; set; }

		public string Code { get; set; }

		/// <summary>
		/// Puts this bill's key into the index shared among all bills of one call.
		/// </summary>
		public void DoSerializeKeyList(Hashtable keyIndex)
		{
			keyIndex[this.ID] = this;
		}
	}

	/// <summary>
	/// The data the PRApproveSDv2 service returns.
	/// </summary>
	public class SDReturnDTOData
	{
	}
}
