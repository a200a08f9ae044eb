/*
 * Holds the fields of a registration check and renders them as URL query pairs.
 */
namespace Velrinia.Tool.PRVerification {
	public struct PRInfo {
		public string productId;
		public string edition;
		public string version;
		public string userName;
		public string email;
		public string regCode;
		public string machineId;

		public PRInfo (string productId,
				string edition,
				string version,
				string userName,
				string email,
				string regCode,
				string machineId) {
			this.productId = productId;
			this.edition = edition;
			this.version = version;
			this.userName = userName;
			this.email = email;
			this.regCode = regCode;
			this.machineId = machineId;
		}

		public string toQueryPairs() {

			// The un and em pairs are left out when userName or email is null; the other fields
			// always appear, and a null one gives an empty value. E.g. productId p, edition x,
			// version 2, regCode K, machineId M with no name or email gives
			// "pid=p&e=x&v=2&c=K&mid=M".
			string part2 = (userName == null ? "" : "un="+userName+"&") +
					(email == null ? "" : "em="+email+"&")+
					"c="+regCode+
					"&mid="+machineId;
			return
			    "pid=" + productId +
			  "&e=" + edition +
			  "&v=" + version +
			  "&" + part2;
        	}
	}
}
