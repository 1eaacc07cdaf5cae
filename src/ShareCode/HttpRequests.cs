/*
 * Static helpers for the app's network calls. Login posts credentials to a members web service and
 * reads an RSS-shaped XML reply. On a non-"0" code_auth it stores that code in Utils.CODE_AUTO and
 * in code.txt. GetListForTwitter sends Utils.CODE_AUTO to fetch hashtags with date ranges, so it
 * relies on a login having set that value first. Register and FeedBack post HTML emails as form
 * fields to a mail-sending JSON API. Each method catches any exception, logs it through
 * Utils.writeToDeviceLog and returns false or null instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Android.Telephony;
using System.Globalization;
namespace ShareCode
{
    public class HttpRequests
    {
        public HttpRequests()
        {
        }
        /// <summary>
        /// Returns true only when the reply parses and carries a code_auth other than "0"; network,
        /// XML or missing-node errors all end in the catch and return false.
        /// </summary>
        public static bool Login(string name, string password)
        {
			try
			{
                // The base address comes from IGI_MEMBERS_URL when set, otherwise the default, and
                // the handler path is appended to it.
                var url = (Environment.GetEnvironmentVariable("IGI_MEMBERS_URL") ?? "https://members.example") + "/WS/login_gi.ashx";
                using (WebClient client = new WebClient())
                {
                    var values = new NameValueCollection();
                    values["app"] = "app_my_gi";
					values["usr"] = name;
                    values["pwd"] = password;

                    // UploadValues sends the fields form-encoded and throws on an HTTP error
                    // status, which the catch turns into false.
                    byte[] response = client.UploadValues(url, "POST", values);
                    string result = System.Text.Encoding.UTF8.GetString(response);
                    
                    if (String.IsNullOrEmpty(result))
						return false;
                    
                    // The reply goes through a file in PersonalFolder. It is written, read back
                    // into resultFile and deleted, and only the read-back text is parsed.
                    File.WriteAllText(Utils.PersonalFolder + "/test.txt", result);
                    String resultFile = File.ReadAllText(Utils.PersonalFolder + "/test.txt");
					if (System.IO.File.Exists(Utils.PersonalFolder + "/test.txt"))
					{
						// If file found, delete it    
						System.IO.File.Delete(Utils.PersonalFolder + "/test.txt");
					}
					XmlDocument xmlDoc = new XmlDocument();
					// With no resolver, external DTDs and entities referenced by the reply are not
					// fetched.
					xmlDoc.XmlResolver = null;
					xmlDoc.LoadXml(resultFile);
					// The absolute path needs an rss root with channel/item. If the item is
					// absent, root is null and the next line throws, so login fails.
					XmlNode root = xmlDoc.DocumentElement.SelectSingleNode("/rss/channel/item");

                    string codeAuth = root.SelectSingleNode("code_auth").InnerText;
					string nome = root.SelectSingleNode("nome").InnerText;
                    string cognome = root.SelectSingleNode("cognome").InnerText;
                    
                    // "0" is treated as a refused login; any other code counts as success.
                    if (codeAuth != "0")
                    {
                       // The code is kept both in code.txt and in the static Utils.CODE_AUTO,
                       // which later requests send as their id.
                       File.WriteAllText(Utils.PersonalFolder + "/code.txt", codeAuth);
                       Utils.CODE_AUTO = codeAuth;
                       return true;
                    }

                    return false;
				}
			}
			catch (Exception ex)
			{
                Utils.writeToDeviceLog(ex);
                return false;
            }
        }



        /// <summary>
        /// Returns one item per child of /book/sheet. It returns null on an empty reply or on any
        /// error, so callers cannot tell those two cases apart.
        /// </summary>
        public static List<TwitterHastagItem> GetListForTwitter()
        {
			try
			{
                List<TwitterHastagItem> list = new List<TwitterHastagItem>();
                var url = (Environment.GetEnvironmentVariable("IGI_MEMBERS_URL") ?? "https://members.example") + "/WS/HashtagTwitter.ashx";
                using (WebClient client = new WebClient())
                {
                    var values = new NameValueCollection();
                    values["app"] = "app_my_gi";
                    values["id"] = Utils.CODE_AUTO;
                    byte[] response = client.UploadValues(url, "POST", values);
                    string result = System.Text.Encoding.UTF8.GetString(response);
                    Console.WriteLine(result);

                    // An empty body returns null, the same result as a failure.
                    if (String.IsNullOrEmpty(result))
                        return null;

					File.WriteAllText(Utils.PersonalFolder + "/TwitterHastagItem.txt", result);
					String resultFile = File.ReadAllText(Utils.PersonalFolder + "/TwitterHastagItem.txt");
					if (System.IO.File.Exists(Utils.PersonalFolder + "/TwitterHastagItem.txt"))
					{
						// If file found, delete it    
						System.IO.File.Delete(Utils.PersonalFolder + "/TwitterHastagItem.txt");
					}
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.XmlResolver = null;
					xmlDoc.LoadXml(resultFile);
					XmlNode book = xmlDoc.DocumentElement.SelectSingleNode("/book/sheet");

                    // Each child of sheet becomes one item. If the sheet node is missing, book is
                    // null and the loop throws, so the method returns null.
                    foreach (XmlNode node in book)
                    {
                        TwitterHastagItem item = new TwitterHastagItem();
                        // The indexer returns null when a child has no hash element, and reading
                        // InnerText then throws.
                        item.Hash = node["hash"].InnerText;
                        DateTime dateIni;
                        // The result of TryParseExact is ignored. On bad text dateIni stays
                        // DateTime.MinValue, so no exception is raised. For example, "05/03/2024"
                        // gives 5 March 2024.
                        DateTime.TryParseExact(node.SelectSingleNode("inizio").InnerText, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateIni);
						dateIni = new DateTime(dateIni.Year, dateIni.Month, dateIni.Day, 0, 0, 0);
                        DateTime dateFin;
                        DateTime.TryParseExact(node.SelectSingleNode("fine").InnerText, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateFin);
                        // The end is moved to 23:59:59 so the range covers the whole last day. For
                        // example, "10/03/2024" becomes 10 March 2024 23:59:59.
                        dateFin = new DateTime(dateFin.Year, dateFin.Month, dateFin.Day, 23, 59, 59);

						item.Inizio = dateIni;
                        item.Fine = dateFin;
                        list.Add(item);
                    }

                    return list;
                }
			}
			catch (Exception ex)
			{
                Utils.writeToDeviceLog(ex);
                return null;
            }
        }


        /// <summary>
        /// Emails a registration request from the applicant's address to provinceEmail. It returns
        /// true only when the API reports the message as sent.
        /// </summary>
        public static bool Register(string firstName, string lastName, string company, string provinceEmail, string email, string provinceName)
		{
			try
			{
				// The base address comes from IGI_MANDRILL_URL when set, otherwise the default.
				var url = (Environment.GetEnvironmentVariable("IGI_MANDRILL_URL") ?? "https://mandrillapp.com") + "/api/1.0/messages/send.json";
				string responseResult = String.Empty;

                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    // The bracket-style keys describe a single message with exactly one "to"
                    // recipient at index 0.
                    var values = new NameValueCollection
                    {

                        { "key", "YOUR_MANDRILL_API_KEY" },
                        { "message[from_email]", email },
                        { "message[from_name]", firstName + " " + lastName },
                        { "message[to][0][email]", provinceEmail },
                        { "message[to][0][name]", "Luca Bianchi" },
                        { "message[to][0][type]", "to" }, 
                        { "message[autotext]", "true" },
                        { "message[subject]", "Registrazione" },
                    };

					// Each applicant field goes on its own line, split by <br>. SOCIET&Agrave; is
					// the HTML entity form of SOCIETÀ.
					string bodyMail = "NOME: " + firstName + "<br>" + "COGNOME: " + lastName + "<br>" +
						              "SOCIET&Agrave;: " + company + "<br>" + "EMAIL: " + email + "<br>" +
						              "TERRITORIALE: " + provinceName + "<br>";
                    
					string mailText = "Salve,<br>";
                    mailText += "<br>";
                    mailText += "è arrivata una richiesta di username e password da un Giovane Imprenditore che vi preghiamo di evadere nel più breve tempo possibile.<br>";
					mailText += "Attraverso la sezione Iscritti della Piattaforma MY GI è possibile rispondere in maniera automatica alla richiesta di iscrizione alla sezione privata della APP iGI da parte dei Giovani Imprenditori.<br>";
					mailText += "Per rispondere a questa richiesta vi basterà semplicemente accedere all’area riservata MY GI nella sezione Iscritti come nella figura sottostante.<br>";
                    mailText += "<br>";
                    mailText += "<img src=\"http://images.example/social/images/img_email1.png\"></img><br>";
                    mailText += "<br>";
					mailText += "Una volta individuato il Giovane Imprenditore che ha fatto richiesta nella lista dei vostri iscritti, vi basterà cliccare il pulsante blu con la chiave all’interno come da figura qui sotto.<br>";
                    mailText += "<br>";
                    mailText += "<img src=\"http://images.example/social/images/img_email2.jpg\"></img><br>";
                    mailText += "<br>";
					mailText += "A  questo  pulsante  corrisponde la funzione Invia credenziali. Con un semplice  click  la piattaforma MY GI invierà automaticamente alla mail di  riferimento  del  Giovane  Imprenditore il suo username e password, grazie ai quali potrà accedere alla sezione privata della APP iGI.<br>";
					mailText += "Compiere  questa  operazione  è di estrema importanza: senza username e password,  che  solo  il  Segretario  territoriale  di  riferimento può fornire  attraverso  le  semplici  mosse  appena illustrate, il Giovane Imprenditore  che  ne  fa  richiesta  non  potrà  accedere ai contenuti dedicati della APP iGI.<br>";
					mailText += "<br>";
					// The applicant details go after the instructions and before the closing
					// lines.
					mailText += bodyMail;
					mailText += "<br>";
					mailText += "<br>";
					mailText += "Grazie mille<br>";
					mailText += "<br>";
					mailText += "<br>";
					mailText += "Per ogni necessità o chiarimento di natura tecnica potete contattare la<br>";
					mailText += "<br>";
					mailText += "Segreteria Nazionale GI al numero 0600000000 o all’indirizzo mail<br>";
					mailText += "<br>";
					mailText += "<br>";
					mailText += "support@assistance.example<br>";
                    // message[html] is added after the initializer, so it is the last field sent.
                    values.Add("message[html]", mailText);
                    var response = client.UploadValues(url, values);
                    //Answear
                    responseResult = System.Text.Encoding.UTF8.GetString(response);
                }


                if (!String.IsNullOrEmpty(responseResult))
                {
					// The reply is read as a JSON array with one result per recipient. The first
					// element's status must equal "sent" ignoring case, and values like "queued"
					// return false. If the shape differs, the lookup throws and the catch returns
					// false.
					JToken o = JToken.Parse(responseResult);
					if (o.First["status"].ToString().ToLower() == "sent")
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch (Exception ex)
			{
                Utils.writeToDeviceLog(ex);
                return false;
			}
		}


        /// <summary>
        /// Emails a feedback note from the given address to a fixed recipient. It returns true only
        /// on a "sent" status, checked the same way as in Register.
        /// </summary>
        public static bool FeedBack(string email, string description, bool like)
		{
			try
			{
                string likeString;
                // The flag is written as YES or NO in the mail body.
                if (like)
                {
                    likeString = "YES";
                }
                else
                {
                    likeString = "NO";
                }

				string url = (Environment.GetEnvironmentVariable("IGI_MANDRILL_URL") ?? "https://mandrillapp.com") + "/api/1.0/messages/send.json";
				string responseResult = String.Empty;

				using (var client = new WebClient())
				{
					client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
					var values = new NameValueCollection
					{

						{ "key", "YOUR_MANDRILL_API_KEY" },
                        { "message[from_email]", email },
                        { "message[from_name]", "  " },
						{ "message[to][0][email]", "feedback@devteam.example" },
						{ "message[to][0][name]", string.Empty },
						{ "message[to][0][type]", "to" },
						{ "message[autotext]", "true" },
						{ "message[subject]", "Feedback"}
					};
                    // The body repeats the sender address, then the description and the like flag,
                    // one per line.
                    var mailText = "Email: " + email + "<br>" + 
                                       "Description: " + description + "<br>" +
                                       "Like: " + likeString + "<br>";
					
					values.Add("message[html]", mailText);
					var response = client.UploadValues(url, values);
					//Answear
					responseResult = System.Text.Encoding.UTF8.GetString(response);
				}


				if (!String.IsNullOrEmpty(responseResult))
				{
					JToken o = JToken.Parse(responseResult);
					// Only the first recipient's status decides the result.
					if (o.First["status"].ToString().ToLower() == "sent")
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch (Exception ex)
			{
                Utils.writeToDeviceLog(ex);
                return false;
			}
		}

    }
}
