/*
 * Stand-in for the business server's sign-in: the users of users.json sign in with their password
 * (or, checked by the fingerprint server, by their fingerprint id) and get a session that the
 * client sends with its later calls. Only client users sign in; a locked user is refused; wrong
 * passwords are counted, and the fifth in a row locks the user for LockMinutes. The answer tells
 * the days the password has left (PasswordValidDays after PasswordChanged; 0: it doesn't expire)
 * and whether it must be reset. No licence or payment is checked here.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    public partial class StubServer
    {
        const int MaxWrongPasswords = 5;
        const int LockMinutes = 30;

        /// <summary>The signed-in users by session: their name, edition and language.</summary>
        readonly Dictionary<string, JObject> sessions = new Dictionary<string, JObject>();

        [Call]
        JObject LoginAsync(Request request) => Login(request, false);

        [Call]
        JObject LoginByFingerAsync(Request request) => Login(request, true);

        JObject Login(Request request, bool byFinger)
        {
            lock (sessions)
            {
                var users = Load("users.json", new JArray());
                var user = FindUser(users, request.Arg<string>("userName"));
                if (user != null && (DateTime?)user["LockedUntil"] > DateTime.Now)
                    throw PwdErrorLocked(user);
                if (byFinger ? string.IsNullOrEmpty((string)user?["FingerUserId"]) : (string)user?["Password"] != request.Arg<string>("password"))
                {
                    if (user == null)
                        throw new ServerFault("UserNameOrPasswordIsWrongException", "The user name or password is wrong.");
                    user["WrongPasswords"] = ((int?)user["WrongPasswords"] ?? 0) + 1;
                    var locked = (int)user["WrongPasswords"] >= MaxWrongPasswords;
                    if (locked)
                    {
                        user["WrongPasswords"] = 0;
                        user["LockedUntil"] = DateTime.Now.AddMinutes(LockMinutes);
                    }
                    Save("users.json", users);
                    throw locked ? PwdErrorLocked(user) : new ServerFault("UserNameOrPasswordIsWrongException", "The user name or password is wrong.");
                }
                CheckMaySignIn(user);
                user["WrongPasswords"] = 0;
                Save("users.json", users);

                var session = Guid.NewGuid().ToString("N");
                sessions[session] = new JObject
                {
                    ["UserName"] = user["UserName"],
                    ["DomainType"] = request.Args["domainType"],
                    ["Language"] = request.Args["twoLetterISOLanguageName"],
                };
                var validDays = (int?)user["PasswordValidDays"] ?? 0;
                return new JObject
                {
                    ["Session"] = session,
                    ["CompanyType"] = user["CompanyType"],
                    ["IsResetPassword"] = user["ResetPassword"],
                    ["PwdValidDay"] = validDays > 0 ? validDays - (DateTime.Today - (DateTime)user["PasswordChanged"]).TotalDays : (double?)null,
                    ["RemindModifyPwd"] = user["RemindModifyPwd"],
                    ["AutoOfflineInterval"] = user["AutoOfflineInterval"],
                };
            }
        }

        static JObject FindUser(JArray users, string userName)
        {
            return users.OfType<JObject>().FirstOrDefault(u => string.Equals((string)u["UserName"], userName, StringComparison.OrdinalIgnoreCase));
        }

        static void CheckMaySignIn(JObject user)
        {
            if ((bool?)user["Locked"] == true)
                throw new ServerFault("UserNameLockedException", "The user is locked.");
            if ((string)user["UserType"] != "Client")
                throw new ServerFault("WrongUserTypeException", "The user may not sign in with the client.");
        }

        static ServerFault PwdErrorLocked(JObject user)
        {
            var minutes = (int)Math.Ceiling(((DateTime)user["LockedUntil"] - DateTime.Now).TotalMinutes);
            return new ServerFault("PwdErrorLockedException", "Too many wrong passwords.", new { LockedDuration = minutes });
        }

        /// <summary>The session's user; a call without a known session is refused.</summary>
        JObject SessionOf(Request request)
        {
            lock (sessions)
            {
                if (request.Session == null || !sessions.TryGetValue(request.Session, out var session))
                    throw new ServerFault("UserNotLoginedException", "Not logged in.");
                return session;
            }
        }

        /// <summary>Changes the session user's row of users.json.</summary>
        void UpdateUser(Request request, Action<JObject> change)
        {
            lock (sessions)
            {
                var users = Load("users.json", new JArray());
                change(FindUser(users, (string)SessionOf(request)["UserName"]));
                Save("users.json", users);
            }
        }

        [Call]
        string GetThirdUserInfo(Request request)
        {
            var user = FindUser(Load("users.json", new JArray()), request.Arg<string>("userName"));
            if (user == null)
                return null;
            CheckMaySignIn(user);
            return (string)user["FingerUserId"];
        }

        [Call]
        JToken GetUserDomainTypesAsync(Request request)
        {
            var user = FindUser(Load("users.json", new JArray()), (string)SessionOf(request)["UserName"]);
            return user["DomainTypes"] ?? new JArray();
        }

        [Call]
        object SetUserCurrentDomainTypeAsync(Request request)
        {
            var session = SessionOf(request);
            var user = FindUser(Load("users.json", new JArray()), (string)session["UserName"]);
            var domainType = request.Arg<int>("domainType");
            var item = user["DomainTypes"]?.FirstOrDefault(d => (int)d["EnumValue"] == domainType);
            if (item == null)
                throw new ServerFault("WrongDomainTypeException", "The user may not work in this edition.");
            lock (sessions)
                session["DomainType"] = item["Code"];
            return null;
        }

        [Call]
        object UnRemindModifyPwdAsync(Request request)
        {
            UpdateUser(request, user => user["RemindModifyPwd"] = false);
            return null;
        }

        [Call]
        object ModifyPasswordAsync(Request request)
        {
            UpdateUser(request, user =>
            {
                if ((string)user["Password"] != request.Arg<string>("oldPassword"))
                    throw new ServerFault("PasswordIsWrongException", "The old password is wrong.");
                user["Password"] = request.Arg<string>("newPassword");
                user["PasswordChanged"] = DateTime.Today;
                user["ResetPassword"] = false;
            });
            return null;
        }

        [Call]
        object SetLanguageAsync(Request request)
        {
            var session = SessionOf(request);
            lock (sessions)
                session["Language"] = request.Args["twoLetterISOLanguageName"];
            return null;
        }

        [Call]
        object LogoutAsync(Request request)
        {
            SessionOf(request);
            lock (sessions)
                sessions.Remove(request.Session);
            return null;
        }

        [Call]
        string GetChatAddressAsync(Request request) => WebTool(request, "Chat");

        [Call]
        string GetTermAddressAsync(Request request) => WebTool(request, "Term");

        [Call]
        string GetAlignToolAddressAsync(Request request) => WebTool(request, "AlignTool");

        /// <summary>The address of a web tool, as webtools.json names it; empty when it names none.</summary>
        string WebTool(Request request, string name)
        {
            SessionOf(request);
            return (string)Load("webtools.json", new JObject())[name];
        }
    }
}
