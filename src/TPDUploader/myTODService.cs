/*
 * Extends the TOD client so that, when PreAuthenticate is set, each request carries a Basic
 * Authorization header built here rather than waiting for a server challenge.
 */
using System;
using System.Net;
using System.Text;

namespace TPDUploader {
	class myTODService : TPDUploader.WebTODReference.TODService
	{
		protected override System.Net.WebRequest GetWebRequest(Uri uri)
		{
			HttpWebRequest webRequest =(HttpWebRequest) base.GetWebRequest(uri);
			
			if(PreAuthenticate)
			{
				NetworkCredential credential;
				credential = Credentials.GetCredential(uri,"Basic");
				if (credential != null)
				{
					// The header value is Base64 of UTF-8 "user:password".
					byte [] credentialBytes = (new UTF8Encoding()).GetBytes(credential.UserName + ":" + credential.Password);
					webRequest.Headers["Authorization"] = "Basic " +  Convert.ToBase64String(credentialBytes);
				}
				else
				{
					// Fails before sending when no Basic credential exists for this address.
					throw new ApplicationException("No network credentials");
				}
			}
			return webRequest;
		}
	}
}
