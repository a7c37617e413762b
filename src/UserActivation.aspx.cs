/*
 * Looks up an Id value from the request and, when it matches, queues a user record for onward
 * sending. On the first load the page reads Id from the request and runs a stored procedure
 * against the admin database with it. If any row comes back, it builds a mostly blank User
 * carrying that Id and hands it to UserMSMQUpload. Nothing from the lookup is shown on the page,
 * and every failure is only written to the error log.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FT;
using FT.GenericBL;
using FT.EndUserDetails;
using System.Data.SqlClient;
using FT.UserBL;

    public partial class EndUser_UserActivation : BasePageUI
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first, non-postback load does the lookup and send. A postback of this
                // page does nothing.
                if (IsPostBack == false)
                {
                    NameValueCollection nvcUrlValues = RequestManager.GetNameValueCollection();

                    // NameValueCollection returns null for an absent key. The Trim call below then
                    // throws, and the outer catch logs the exception.
                    string strGUID = nvcUrlValues["Id"];
                    SqlCommand sqlComm = new SqlCommand();

                    // An Id that is empty or all whitespace skips the lookup, so the page does
                    // nothing.
                    if (strGUID.Trim().Length != 0)
                    {
                        string strCon = GenericConfigManager.WEBADMIN_CONN_STRING;
                        DataSet ds = new DataSet();
                        SqlDataAdapter da = new SqlDataAdapter();

                        // The Id is bound as a parameter rather than joined into the command text.
                        // The second argument is a fixed literal.
                        sqlComm.CommandText = "EXEC stp_WAVTSGetGUIDUserDetails @Id, 2";
                        sqlComm.Parameters.AddWithValue("@Id", strGUID);
                        da.SelectCommand = sqlComm;
                        // The adapter shares this command, so the connection must be attached and
                        // open before Fill. The using block closes the connection once the DataSet
                        // is filled.
                        using (SqlConnection sqlConn = new SqlConnection(strCon))
                        {
                            sqlComm.Connection = sqlConn;
                            sqlConn.Open();
                            sqlComm.ExecuteNonQuery();

                            da.Fill(ds);
                        }
                        // Only the first table's row count is checked and none of its columns are
                        // read. Any returned row leads to a send.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            try
                            {
                                // Apart from the Id, every field is fixed. The record is an
                                // activated staff user with the generic role and mode M, and its
                                // text fields are blank or null.
                                User user = new User();
                                user.IncrementalId = "1";
                                user.ProductsAllowed = 0;
                                user.Mode = "M";
                                user.NewUserRegistrationId = "";
                                user.GroupId = "";
                                user.UserId = "";
                                user.Category = (int)UserType.Staff;
                                user.Status = (int)UserStatus.Activated;
                                user.Role = ((int)UserRole.GenericRole).ToString();
                                user.LoginThroughOdin = false;
                                user.OdinUser = true;
                                user.FirstName = "";
                                user.LastName = "";
                                user.DateOfBirth = "";
                                user.Gender = "NA";
                                user.FatherHusbandName = string.Empty;
                                user.PANNo = string.Empty;
                                user.AddressLine1 = "";
                                user.AddressLine2 = "";
                                user.AddressLine3 = "";
                                user.State = "";
                                user.City = "";
                                user.PINCode = "";
                                user.Phone = null;
                                user.MobileNo = null;
                                user.Fax = "";
                                user.EMailId = null;
                                user.Occupation = "";
                                user.TaxStatus = "";
                                user.IsKYCCompleted = false;
                                user.IsForm60Submitted = false;
                                user.PwdSendMode = 1;
                                user.Password = "";
                                user.ActivationGUID = strGUID;

                                // A failure while sending is caught and logged here. Failures in
                                // the lookup reach the outer catch instead.
                                UserMSMQUpload.SendUserDataToODIN(user);
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteLog("UserActivation.aspx", "Page_Load", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog("Confirm.aspx", "Page_Load", GenericConfigManager.EXCEPTION_STACKTRACE_STATUS, ex);
            }
        }
    }
