/*
 * Downloads a URL with HttpWebRequest, optionally through a proxy and as a form POST, and streams
 * the response body into a file under the temp path. Before each step err_s names that step, so a
 * failure reports the step and the exception message. url returns 0 on success and 1 on failure.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

public class ii_url_l	{

	// C constructor //////////////////////////////////////////////////////////
	public ii_url_l(ii_z_l z_ni, ii_z_mt_l z_mt_ni)	{
		url_z_p					= z_ni;
		url_z_mt_p				= z_mt_ni;

		// ServicePointManager is process-wide, so this protocol setting applies to every later
		// request in the process.
		System.Net.ServicePointManager.SecurityProtocol		= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
	}

	// C variables ////////////////////////////////////////////////////////////
	private int								url_rc					= 0;
	private ii_z_l							url_z_p;
	private ii_z_mt_l						url_z_mt_p;

	// C methods //////////////////////////////////////////////////////////////
	public int url(
		string file_si,
		string proxy_si,
		string url_si,
		string parameter_si,
		string get_post_si)
	{
		// With no file name, the text after the last "/" is used. "docs/a.pdf" gives a.pdf; an
		// empty segment or one containing '?' gives INDEX.HTML.
		if (url_z_p.e2s_b(file_si, ""))	{
			string					r			= url_z_p.substring2_s(url_si, url_z_p.last_index2s_i(url_si, "/") + 1);
			file_si					= url_z_p.e2s_b(r, "") || -1 != url_z_p.index2c_i(r, '?') ? "INDEX.HTML" : r;
		}
		url_z_mt_p.program_p.url_s			= file_si;

		// FileMode.Create below overwrites an existing file of that name.
		string							output_file_s							= url_z_p.get_tmp_path_s(url_z_p.dir_s) + file_si;

		url_rc					= 0;

		byte[] Buffer = new byte[2048];
		HttpWebResponse response = null;
		FileStream fileStream = null;
		try
		{

			// Web Requestを作成
			url_z_p.err_s			= "WebRequest.Create(" + url_si + ")";
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url_si);

			if ( ! url_z_p.e2s_b(proxy_si, ""))	{
				url_z_p.err_s			= "WebProxy(" + proxy_si + ")";

				// The second argument makes local addresses bypass the proxy.
				request.Proxy = new WebProxy(proxy_si, true);
			}

			// parameter_si is sent only here, as the UTF-8 form body of a POST.
			if (url_z_p.e2s_b(get_post_si, "POST"))	{
				//プロパティ Methodにpostをセット
				request.Method = "POST";

				//プロパティ ContentTypeにapplication/x-www-form-urlencodedをセット。これは必須
				request.ContentType = "application/x-www-form-urlencoded";

				//送信データ每バイト配列を取得_
				byte[] postDataBytes = Encoding.UTF8.GetBytes(parameter_si);

				//バイト配列の長さを元に每コンテンツの長さを取得
				request.ContentLength = postDataBytes.Length;

				//ストリームを取得
				Stream reqStream = request.GetRequestStream();

				//取得したストリームへ每データを送信
				reqStream.Write(postDataBytes, 0, postDataBytes.Length);

				//ストリームを閉じる
				reqStream.Close();
			}

			// レスポンスを取得
			url_z_p.err_s			= "GetResponse()";
			response = (HttpWebResponse)request.GetResponse();

			// レスポンスのDataStreamを取得
			url_z_p.err_s			= "GetResponseStream()";
			Stream httpStream = response.GetResponseStream();

			// レスポンスの保存先FileStreamを作成
			url_z_p.err_s			= "FileStream(" + output_file_s + ")";
			fileStream = new FileStream(output_file_s, FileMode.Create);

			// データをレスポンスストリームからFileStreamへ書き込む
			url_z_p.err_s			= "Read & Write";
			// Copies in 2048-byte chunks until Read returns 0 at the end of the body.
			while (true)
			{
				// 読込む
				int readsize = httpStream.Read(Buffer, 0, Buffer.Length);
				if (readsize == 0)
					break;
				// 書込む
				fileStream.Write(Buffer, 0, readsize);
			}

			// 開放
			url_z_p.err_s			= "Colse()";
			httpStream.Close();
			response.Close();
			fileStream.Close();
		}
		catch (Exception e)
		{
			// The response (with its stream) and the file are closed when an exception occurs
			// before the Close calls.
			url_z_p.err_s		+= ":" + url_z_p.message_s(e);
			// The appended message keeps the step name already in err_s, for example
			// "GetResponse():" followed by the message.
			url_rc			= 1;
			if (null != response)	response.Close();
			try {
				if (null != fileStream)	fileStream.Close();
			} catch (Exception) {
			}
		}
		return url_rc;
	}
}
