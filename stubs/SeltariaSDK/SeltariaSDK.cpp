// A plain stand-in for the vendor's native library (sign-in, billing, game server and device UI), which can't be had:
// it exports every SeltariaSDK_<Member> that the bindings in src/Internal call, keeps a little state in memory and
// answers from the server data in the file named by SELTARIA_STUB_DATA and from the arguments. Asynchronous replies
// are queued and delivered by SeltariaSDK_UpdateCallback; what the device would show is printed as one line.
// It takes no payment: a purchase always comes back unpaid. InitSDK starts it afresh from the data file.
#include <cstdio>
#include <cstdlib>
#include <ctime>
#include <functional>
#include <map>
#include <set>
#include <string>
#include <utility>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

struct CSCallback
{
	void (*callback)(int id, const char* json);
	int id;
};

typedef std::vector<std::pair<std::string, std::string> > Members;

enum ErrorCode
{
	ERROR_NO_DATA = 100,       // the server data lacks a key that the call needs
	ERROR_BAD_ARGUMENT = 101,
	ERROR_NOT_LOGGED_IN = 102,
	ERROR_REFUSED = 103,       // the server refuses: wrong password, pending unregistration, linked elsewhere
	ERROR_NOT_FOUND = 104,
	ERROR_NOT_INITIALIZED = 105,
};

enum AuthType { AUTH_NONE = -1, AUTH_GUEST = 0, AUTH_SELTARIA = 1, AUTH_KAKAO = 2, AUTH_FACEBOOK = 3, AUTH_GOOGLEPLUS = 4, AUTH_NAVER = 5 };
static const char* const AUTH_NAMES[] = { "Guest", "SeltariaFriends", "Kakao", "Facebook", "GooglePlus", "Naver" };
static const int FOLLOWING = 1;

// ---- JSON text ----

static std::string quote(const std::string& text)
{
	std::string out = "\"";
	for (size_t i = 0; i < text.size(); i++)
	{
		unsigned char c = text[i];
		if (c == '"' || c == '\\') { out += '\\'; out += (char)c; }
		else if (c < 0x20) { char buf[8]; snprintf(buf, sizeof buf, "\\u%04x", c); out += buf; }
		else out += (char)c;
	}
	return out + "\"";
}

static size_t skipSpace(const std::string& s, size_t i)
{
	while (i < s.size() && (s[i] == ' ' || s[i] == '\t' || s[i] == '\r' || s[i] == '\n')) i++;
	return i;
}

// The index just past the JSON value that starts at i, or npos when there is none.
static size_t skipValue(const std::string& s, size_t i)
{
	i = skipSpace(s, i);
	if (i >= s.size()) return std::string::npos;
	if (s[i] == '"')
	{
		for (i++; i < s.size(); i++)
		{
			if (s[i] == '\\') i++;
			else if (s[i] == '"') return i + 1;
		}
		return std::string::npos;
	}
	if (s[i] == '{' || s[i] == '[')
	{
		char close = s[i] == '{' ? '}' : ']';
		i = skipSpace(s, i + 1);
		if (i < s.size() && s[i] == close) return i + 1;
		while (i < s.size())
		{
			if (close == '}')
			{
				i = skipValue(s, i);
				i = i == std::string::npos ? i : skipSpace(s, i);
				if (i >= s.size() || s[i] != ':') return std::string::npos;
				i++;
			}
			i = skipValue(s, i);
			if (i == std::string::npos) return i;
			i = skipSpace(s, i);
			if (i < s.size() && s[i] == close) return i + 1;
			if (i >= s.size() || s[i] != ',') return std::string::npos;
			i++;
		}
		return std::string::npos;
	}
	size_t start = i;
	while (i < s.size() && s[i] != ',' && s[i] != '}' && s[i] != ']' && s[i] != ' ' && s[i] != '\r' && s[i] != '\n') i++;
	return i > start ? i : std::string::npos;
}

static std::string trimmed(const std::string& s, size_t from, size_t to)
{
	from = skipSpace(s, from);
	while (to > from && (s[to - 1] == ' ' || s[to - 1] == '\t' || s[to - 1] == '\r' || s[to - 1] == '\n')) to--;
	return s.substr(from, to - from);
}

// The parts of a JSON object or array: (key, raw value) for an object, ("", raw value) for an array; empty when the
// text is neither.
static Members parts(const std::string& s)
{
	Members result;
	size_t i = skipSpace(s, 0);
	if (i >= s.size() || (s[i] != '{' && s[i] != '[') || skipValue(s, i) == std::string::npos) return result;
	bool object = s[i] == '{';
	i = skipSpace(s, i + 1);
	while (i < s.size() && s[i] != '}' && s[i] != ']')
	{
		std::string key;
		if (object)
		{
			size_t end = skipValue(s, i);
			key = trimmed(s, i, end);
			i = skipSpace(s, end) + 1;
		}
		size_t end = skipValue(s, i);
		result.push_back(std::make_pair(key, trimmed(s, i, end)));
		i = skipSpace(s, end);
		if (i < s.size() && s[i] == ',') i = skipSpace(s, i + 1);
	}
	if (object)
	{
		for (size_t k = 0; k < result.size(); k++) result[k].first = result[k].first.substr(1, result[k].first.size() - 2);
	}
	return result;
}

static void appendUtf8(std::string& out, unsigned long cp)
{
	if (cp < 0x80) out += (char)cp;
	else if (cp < 0x800) { out += (char)(0xC0 | (cp >> 6)); out += (char)(0x80 | (cp & 0x3F)); }
	else if (cp < 0x10000) { out += (char)(0xE0 | (cp >> 12)); out += (char)(0x80 | ((cp >> 6) & 0x3F)); out += (char)(0x80 | (cp & 0x3F)); }
	else { out += (char)(0xF0 | (cp >> 18)); out += (char)(0x80 | ((cp >> 12) & 0x3F)); out += (char)(0x80 | ((cp >> 6) & 0x3F)); out += (char)(0x80 | (cp & 0x3F)); }
}

// The text of a raw JSON string value; "" for anything else.
static std::string text(const std::string& raw)
{
	std::string out;
	if (raw.size() < 2 || raw[0] != '"') return out;
	for (size_t i = 1; i + 1 < raw.size(); i++)
	{
		if (raw[i] != '\\') { out += raw[i]; continue; }
		char c = raw[++i];
		if (c == 'n') out += '\n';
		else if (c == 't') out += '\t';
		else if (c == 'r') out += '\r';
		else if (c == 'b') out += '\b';
		else if (c == 'f') out += '\f';
		else if (c == 'u' && i + 4 < raw.size())
		{
			unsigned long cp = strtoul(raw.substr(i + 1, 4).c_str(), NULL, 16);
			i += 4;
			if (cp >= 0xD800 && cp < 0xDC00 && i + 6 < raw.size() && raw[i + 1] == '\\' && raw[i + 2] == 'u')
			{
				cp = 0x10000 + ((cp - 0xD800) << 10) + (strtoul(raw.substr(i + 3, 4).c_str(), NULL, 16) - 0xDC00);
				i += 6;
			}
			appendUtf8(out, cp);
		}
		else out += c;
	}
	return out;
}

// The raw value of a member of a JSON object, "" when it has none.
static std::string member(const std::string& object, const std::string& key)
{
	Members members = parts(object);
	for (size_t i = 0; i < members.size(); i++)
	{
		if (members[i].first == key) return members[i].second;
	}
	return "";
}

static bool isInteger(const std::string& raw)
{
	size_t i = raw.size() > 1 && raw[0] == '-' ? 1 : 0;
	if (i >= raw.size()) return false;
	for (; i < raw.size(); i++)
	{
		if (raw[i] < '0' || raw[i] > '9') return false;
	}
	return true;
}

static int integer(const std::string& raw, int absent)
{
	return isInteger(raw) ? atoi(raw.c_str()) : absent;
}

// ---- state ----

struct User
{
	int uid;
	std::string guestAuthData;
	std::string email;
	std::string password;
	std::map<int, std::string> platformIds;  // AuthType -> that platform's id for this user
	std::vector<std::string> profileImages;  // the urls uploaded, newest last
	bool pendingUnregister;
};

struct Reply
{
	CSCallback callback;
	std::string json;
};

struct State
{
	Members data;  // the lines of the data file: (key, rest of the line)
	std::map<int, User> users;
	std::map<std::string, int> identities;  // "guest:DATA", "email:EMAIL", "idx:IDX" or "platform:TYPE" -> uid
	int nextUid = 1001;
	int loggedInUid = 0;
	int loggedInAuthType = AUTH_NONE;
	int autoLoginUid = 0;
	int autoLoginAuthType = AUTH_NONE;
	bool termsAgreed = false;
	bool pushEnabled = false;
	CSCallback pushCallback = CSCallback();
	CSCallback purchaseCallback = CSCallback();
	CSCallback messageReceiver = CSCallback();
	std::vector<std::string> gifts;
	std::set<std::string> usedCoupons;
	std::map<int, int> relations;  // game friend uid -> FriendRelation
	int channel = 0;
	std::map<int, std::string> channelSummaries;
	std::set<std::string> shownPlacements;
	int uploads = 0;
	std::set<int> publicChannels;
	std::set<int> initializedPlatforms;
	std::set<std::string> facebookGranted;
	std::set<std::string> facebookDeclined;
	int facebookDialogs = 0;
};

static State state;
static std::vector<Reply> queue;

static bool dataValue(const std::string& key, std::string& value)
{
	for (size_t i = 0; i < state.data.size(); i++)
	{
		if (state.data[i].first == key) { value = state.data[i].second; return true; }
	}
	return false;
}

static std::vector<std::string> dataValues(const std::string& key)
{
	std::vector<std::string> values;
	for (size_t i = 0; i < state.data.size(); i++)
	{
		if (state.data[i].first == key) values.push_back(state.data[i].second);
	}
	return values;
}

// Splits "KEY rest" into its key and the rest.
static std::pair<std::string, std::string> keyed(const std::string& line)
{
	size_t space = line.find(' ');
	if (space == std::string::npos) return std::make_pair(line, std::string());
	return std::make_pair(line.substr(0, space), line.substr(space + 1));
}

static void device(const std::string& what)
{
	printf("[SeltariaSDK stand-in] %s\n", what.c_str());
	fflush(stdout);
}

static void reply(CSCallback callback, const std::string& json)
{
	if (callback.callback != NULL)
	{
		Reply r = { callback, json };
		queue.push_back(r);
	}
}

static void fail(CSCallback failure, int code, const std::string& message)
{
	reply(failure, "{\"errorCode\":" + std::to_string(code) + ",\"errorMsg\":" + quote(message) + ",\"otherInfos\":{}}");
}

static void failPayment(CSCallback failure, int code, const std::string& message)
{
	reply(failure, "{\"errorCode\":\"" + std::to_string(code) + "\",\"errorMsg\":" + quote(message) + ",\"otherInfos\":{}}");
}

// Sends the data value of key, or fails naming the key.
static void sendData(const char* key, CSCallback success, CSCallback failure)
{
	std::string value;
	if (dataValue(key, value)) reply(success, value);
	else fail(failure, ERROR_NO_DATA, std::string("no ") + key + " in the server data");
}

static std::string str(const char* s)
{
	return s == NULL ? std::string() : std::string(s);
}

static User* loggedInUser()
{
	std::map<int, User>::iterator it = state.users.find(state.loggedInUid);
	return it == state.users.end() ? NULL : &it->second;
}

static void clearLogin()
{
	state.loggedInUid = 0;
	state.loggedInAuthType = AUTH_NONE;
	state.autoLoginUid = 0;
	state.autoLoginAuthType = AUTH_NONE;
}

// ---- identities and login ----

struct Auth
{
	int type;
	std::string guestAuthData;
	std::string email;
	std::string password;
	std::string nickname;
};

static Auth parseAuth(const char* json)
{
	std::string object = str(json);
	Auth auth;
	auth.type = integer(member(object, "authType"), AUTH_NONE);
	auth.guestAuthData = text(member(object, "guestAuthData"));
	auth.email = text(member(object, "email"));
	auth.password = text(member(object, "password"));
	auth.nickname = text(member(object, "nickname"));
	return auth;
}

// The identity an AuthInfo names; false, after failing the call, when it names none. A guest with no data gets new
// data.
static bool identify(Auth& auth, std::string& identity, CSCallback failure)
{
	if (auth.type == AUTH_GUEST)
	{
		if (auth.guestAuthData.empty())
		{
			auth.guestAuthData = "guest-" + std::to_string(state.nextUid) + "-" + std::to_string((long)time(NULL));
		}
		identity = "guest:" + auth.guestAuthData;
		return true;
	}
	if (auth.type == AUTH_SELTARIA)
	{
		if (auth.email.empty() || auth.password.empty()) { fail(failure, ERROR_BAD_ARGUMENT, "a Seltaria account needs an email and a password"); return false; }
		identity = "email:" + auth.email;
		return true;
	}
	if (auth.type >= AUTH_KAKAO && auth.type <= AUTH_NAVER)
	{
		if (state.initializedPlatforms.count(auth.type) == 0) { fail(failure, ERROR_NOT_INITIALIZED, std::string(AUTH_NAMES[auth.type]) + " is not initialized"); return false; }
		identity = "platform:" + std::to_string(auth.type);
		return true;
	}
	fail(failure, ERROR_BAD_ARGUMENT, "authType is None");
	return false;
}

// The id that the AuthInfo's platform has for the user uid.
static std::string platformIdOf(const Auth& auth, int uid)
{
	if (auth.type == AUTH_GUEST) return auth.guestAuthData;
	if (auth.type == AUTH_SELTARIA) return auth.email;
	return std::string(AUTH_NAMES[auth.type]) + "-" + std::to_string(uid);
}

// The user of an identity, made with the next uid when it is new.
static User& userOf(const std::string& identity, const Auth& auth, const std::string& idx)
{
	std::map<std::string, int>::iterator it = state.identities.find(identity);
	if (it != state.identities.end()) return state.users[it->second];
	User user;
	user.uid = state.nextUid++;
	user.email = auth.type == AUTH_SELTARIA ? auth.email : "";
	user.password = auth.type == AUTH_SELTARIA ? auth.password : "";
	user.guestAuthData = auth.type == AUTH_GUEST ? auth.guestAuthData : "";
	user.platformIds[auth.type] = idx.empty() ? platformIdOf(auth, user.uid) : idx;
	user.pendingUnregister = false;
	state.identities[identity] = user.uid;
	return state.users[user.uid] = user;
}

static void sendLogin(CSCallback success, int uid, int type)
{
	state.loggedInUid = uid;
	state.loggedInAuthType = type;
	int now = (int)time(NULL);
	char token[64];
	snprintf(token, sizeof token, "%d-%d-%08zx", uid, now, std::hash<std::string>()(std::to_string(uid) + ":" + std::to_string(now)) & 0xffffffff);
	reply(success, "{\"uid\":" + std::to_string(uid) + ",\"timestamp\":" + std::to_string(now) + ",\"authToken\":" + quote(token)
		+ ",\"otherInfos\":{\"authType\":" + std::to_string(type) + "}}");
}

enum PendingRule { REFUSE_PENDING, CANCEL_PENDING };

// Logs in the user that the AuthInfo names (with idx, the user of that device idx); returns its uid, 0 on failure.
static int login(const char* authJson, const char* idx, PendingRule rule, CSCallback success, CSCallback failure)
{
	Auth auth = parseAuth(authJson);
	std::string identity;
	if (!identify(auth, identity, failure)) return 0;
	if (idx != NULL) identity = "idx:" + str(idx);
	std::map<std::string, int>::iterator known = state.identities.find(identity);
	if (auth.type == AUTH_SELTARIA && known != state.identities.end() && state.users[known->second].password != auth.password)
	{
		fail(failure, ERROR_REFUSED, "wrong password");
		return 0;
	}
	User& user = userOf(identity, auth, str(idx));
	if (user.pendingUnregister && rule == REFUSE_PENDING)
	{
		fail(failure, ERROR_REFUSED, "the account's unregistration is pending");
		return 0;
	}
	user.pendingUnregister = false;
	sendLogin(success, user.uid, auth.type);
	return user.uid;
}

// ---- exports: callbacks and common ----

EXPORT void SeltariaSDK_UpdateCallback()
{
	std::vector<Reply> replies;
	replies.swap(queue);
	for (size_t i = 0; i < replies.size(); i++)
	{
		replies[i].callback.callback(replies[i].callback.id, replies[i].json.c_str());
	}
}

EXPORT int SeltariaSDK_InitSDK()
{
	const char* path = getenv("SELTARIA_STUB_DATA");
	FILE* file = path == NULL ? NULL : fopen(path, "rb");
	if (file == NULL) return 0;
	state = State();
	char buffer[65536];
	while (fgets(buffer, sizeof buffer, file) != NULL)
	{
		std::string line = trimmed(buffer, 0, std::string(buffer).size());
		if (!line.empty()) state.data.push_back(keyed(line));
	}
	fclose(file);
	state.gifts = dataValues("gift");
	std::vector<std::string> friends = dataValues("gameFriend");
	for (size_t i = 0; i < friends.size(); i++)
	{
		state.relations[integer(member(friends[i], "uid"), 0)] = integer(member(friends[i], "relation"), 0);
	}
	std::vector<std::string> granted = dataValues("facebookGranted");
	std::vector<std::string> declined = dataValues("facebookDeclined");
	state.facebookGranted.insert(granted.begin(), granted.end());
	state.facebookDeclined.insert(declined.begin(), declined.end());
	return 1;
}

EXPORT int SeltariaSDK_GetGameID()
{
	std::string value;
	return dataValue("gameId", value) ? integer(value, 0) : 0;
}

EXPORT const char* SeltariaSDK_GetClientKey()
{
	static std::string clientKey;
	return dataValue("clientKey", clientKey) ? clientKey.c_str() : NULL;
}

EXPORT void SeltariaSDK_SetTestMode() { device("SetTestMode"); }
EXPORT void SeltariaSDK_GameLaunched() { device("GameLaunched"); }

// ---- exports: authorization ----

EXPORT void SeltariaSDK_GetVersionInfo(CSCallback success, CSCallback failure)
{
	sendData("versionInfo", success, failure);
}

EXPORT void SeltariaSDK_TryAutoLogin(CSCallback success, CSCallback failure)
{
	if (state.autoLoginUid == 0) { fail(failure, ERROR_NOT_FOUND, "no user is remembered for auto login"); return; }
	sendLogin(success, state.autoLoginUid, state.autoLoginAuthType);
}

EXPORT void SeltariaSDK_LoginWithUserOnDeviceIdx(const char* idx, const char* auth, CSCallback success, CSCallback failure)
{
	if (str(idx).empty()) { fail(failure, ERROR_BAD_ARGUMENT, "idx is empty"); return; }
	login(auth, idx, REFUSE_PENDING, success, failure);
}

EXPORT void SeltariaSDK_Login(bool enableAutoLogin, const char* auth, CSCallback success, CSCallback failure)
{
	int uid = login(auth, NULL, REFUSE_PENDING, success, failure);
	if (uid != 0)
	{
		state.autoLoginUid = enableAutoLogin ? uid : 0;
		state.autoLoginAuthType = enableAutoLogin ? state.loggedInAuthType : AUTH_NONE;
	}
}

EXPORT void SeltariaSDK_LoginCancelUnregister(const char* auth, CSCallback success, CSCallback failure)
{
	login(auth, NULL, CANCEL_PENDING, success, failure);
}

EXPORT void SeltariaSDK_SwitchingAnotherAccount(const char* auth, CSCallback success, CSCallback failure)
{
	clearLogin();
	login(auth, NULL, REFUSE_PENDING, success, failure);
}

EXPORT void SeltariaSDK_SwitchingAnotherAccountWithCancelUnregister(const char* auth, CSCallback success, CSCallback failure)
{
	clearLogin();
	login(auth, NULL, CANCEL_PENDING, success, failure);
}

EXPORT void SeltariaSDK_LoginPlatformWithLoggedInAuth(int authType, CSCallback success, CSCallback failure)
{
	User* user = loggedInUser();
	if (user == NULL) fail(failure, ERROR_NOT_LOGGED_IN, "not logged in");
	else if (user->platformIds.count(authType) == 0) fail(failure, ERROR_NOT_FOUND, "that platform is not linked to the user");
	else reply(success, "{}");
}

// Links the identity that the AuthInfo names to the user; false, after failing the call, when it names none or
// another user's.
static bool link(User* user, Auth& auth, CSCallback failure)
{
	std::string identity;
	if (!identify(auth, identity, failure)) return false;
	std::map<std::string, int>::iterator it = state.identities.find(identity);
	if (it != state.identities.end() && it->second != user->uid)
	{
		fail(failure, ERROR_REFUSED, "that account is linked to another user");
		return false;
	}
	state.identities[identity] = user->uid;
	user->platformIds[auth.type] = platformIdOf(auth, user->uid);
	if (auth.type == AUTH_GUEST) user->guestAuthData = auth.guestAuthData;
	if (auth.type == AUTH_SELTARIA) { user->email = auth.email; user->password = auth.password; }
	return true;
}

static bool addAuth(const char* authJson, CSCallback success, CSCallback failure)
{
	User* user = loggedInUser();
	if (user == NULL) { fail(failure, ERROR_NOT_LOGGED_IN, "not logged in"); return false; }
	Auth auth = parseAuth(authJson);
	if (!link(user, auth, failure)) return false;
	reply(success, "{}");
	return true;
}

EXPORT void SeltariaSDK_AddAuth(const char* auth, CSCallback success, CSCallback failure)
{
	addAuth(auth, success, failure);
}

EXPORT void SeltariaSDK_AddAuthWithLogoutOption(const char* auth, int logoutOnFailure, CSCallback success, CSCallback failure)
{
	if (!addAuth(auth, success, failure) && logoutOnFailure) clearLogin();
}

EXPORT void SeltariaSDK_SignupSeltaria(const char* authJson, CSCallback success, CSCallback failure)
{
	User* user = loggedInUser();
	Auth auth = parseAuth(authJson);
	if (user == NULL || state.loggedInAuthType != AUTH_GUEST) fail(failure, ERROR_NOT_LOGGED_IN, "signup needs a guest login");
	else if (auth.type != AUTH_SELTARIA) fail(failure, ERROR_BAD_ARGUMENT, "signup needs a Seltaria AuthInfo");
	else if (state.identities.count("email:" + auth.email) != 0) fail(failure, ERROR_REFUSED, "the email is already used");
	else if (link(user, auth, failure)) sendLogin(success, user->uid, AUTH_SELTARIA);
}

EXPORT void SeltariaSDK_Logout(CSCallback success, CSCallback failure)
{
	if (loggedInUser() == NULL) { fail(failure, ERROR_NOT_LOGGED_IN, "not logged in"); return; }
	clearLogin();
	reply(success, "{}");
}

EXPORT int SeltariaSDK_ClearLocalLoginInfo()
{
	clearLogin();
	return 1;
}

EXPORT void SeltariaSDK_Unregister(const char* password, CSCallback success, CSCallback failure)
{
	User* user = loggedInUser();
	if (user == NULL) fail(failure, ERROR_NOT_LOGGED_IN, "not logged in");
	else if (!user->email.empty() && user->password != str(password)) fail(failure, ERROR_REFUSED, "wrong password");
	else
	{
		user->pendingUnregister = true;
		clearLogin();
		reply(success, "{}");
	}
}

EXPORT void SeltariaSDK_SetExternalSessionCookie(const char* sessionCookie)
{
	device("SetExternalSessionCookie: " + str(sessionCookie));
}

EXPORT void SeltariaSDK_RemoveGuestInfoPermanently()
{
	User* user = loggedInUser();
	if (user != NULL && !user->guestAuthData.empty())
	{
		state.identities.erase("guest:" + user->guestAuthData);
		user->platformIds.erase(AUTH_GUEST);
		user->guestAuthData.clear();
	}
}

EXPORT void SeltariaSDK_RemoveTermsPermanently() { state.termsAgreed = false; }
EXPORT int SeltariaSDK_IsGuest() { return state.loggedInAuthType == AUTH_GUEST; }
EXPORT int SeltariaSDK_IsEnableAutoLogin() { return state.autoLoginUid != 0; }

EXPORT int SeltariaSDK_IsEnablePlatformService(int authType)
{
	return authType == AUTH_GUEST || authType == AUTH_SELTARIA || state.initializedPlatforms.count(authType) != 0;
}

EXPORT int SeltariaSDK_GetLoggedInUserId() { return state.loggedInUid; }
EXPORT int SeltariaSDK_GetLoggedInAuthType() { return state.loggedInAuthType; }

EXPORT const char* SeltariaSDK_GetLoggedInPlatformId()
{
	static std::string platformIds;
	platformIds = "{";
	User* user = loggedInUser();
	if (user != NULL)
	{
		for (std::map<int, std::string>::iterator it = user->platformIds.begin(); it != user->platformIds.end(); ++it)
		{
			platformIds += (platformIds.size() > 1 ? "," : "") + quote(AUTH_NAMES[it->first]) + ":" + quote(it->second);
		}
	}
	platformIds += "}";
	return platformIds.c_str();
}

EXPORT const char* SeltariaSDK_GetLoggedInGuestAuthData()
{
	static std::string guestAuthData;
	User* user = loggedInUser();
	if (user == NULL || user->guestAuthData.empty()) return NULL;
	guestAuthData = user->guestAuthData;
	return guestAuthData.c_str();
}

// ---- exports: my info ----

EXPORT void SeltariaSDK_GetGifts(CSCallback success, CSCallback /* failure */)
{
	std::string gifts;
	for (size_t i = 0; i < state.gifts.size(); i++) gifts += (i > 0 ? "," : "") + state.gifts[i];
	reply(success, "{\"gifts\":[" + gifts + "]}");
}

EXPORT void SeltariaSDK_ConsumeGift(int giftSN, CSCallback success, CSCallback failure)
{
	for (size_t i = 0; i < state.gifts.size(); i++)
	{
		if (integer(member(state.gifts[i], "giftSN"), 0) == giftSN)
		{
			state.gifts.erase(state.gifts.begin() + i);
			reply(success, "{}");
			return;
		}
	}
	fail(failure, ERROR_NOT_FOUND, "no gift " + std::to_string(giftSN));
}

EXPORT void SeltariaSDK_UseCoupon(const char* coupon, CSCallback success, CSCallback failure)
{
	std::vector<std::string> coupons = dataValues("coupon");
	for (size_t i = 0; i < coupons.size(); i++)
	{
		std::pair<std::string, std::string> entry = keyed(coupons[i]);
		if (entry.first != str(coupon)) continue;
		if (!state.usedCoupons.insert(entry.first).second) break;
		state.gifts.push_back(entry.second);
		reply(success, "{}");
		if (state.pushEnabled) reply(state.pushCallback, "{\"needRefresh\":true,\"pushRawData\":{\"coupon\":" + quote(entry.first) + "}}");
		return;
	}
	fail(failure, ERROR_NOT_FOUND, "unknown or used coupon " + str(coupon));
}

EXPORT void SeltariaSDK_SelectChannel(int channelnum, CSCallback success, CSCallback failure)
{
	if (channelnum <= 0) { fail(failure, ERROR_BAD_ARGUMENT, "channel numbers start at 1"); return; }
	state.channel = channelnum;
	reply(success, "{\"channel\":" + std::to_string(channelnum) + "}");
}

EXPORT void SeltariaSDK_ExitChannel(CSCallback success, CSCallback failure)
{
	if (state.channel == 0) { fail(failure, ERROR_NOT_FOUND, "no channel is selected"); return; }
	state.channel = 0;
	reply(success, "{}");
}

EXPORT void SeltariaSDK_UpdateChannelSummary(int level, const char* jsonSummary, int forceOverwrite, CSCallback success, CSCallback failure)
{
	if (state.channel == 0) fail(failure, ERROR_NOT_FOUND, "no channel is selected");
	else if (state.channelSummaries.count(state.channel) != 0 && !forceOverwrite) fail(failure, ERROR_REFUSED, "the channel has a summary; overwrite it with forceOverwrite");
	else
	{
		state.channelSummaries[state.channel] = "{\"level\":" + std::to_string(level) + ",\"summary\":" + quote(str(jsonSummary)) + "}";
		reply(success, "{}");
	}
}

EXPORT int SeltariaSDK_GetCurrentChannelNumber() { return state.channel; }

EXPORT void SeltariaSDK_GetCashBalance(CSCallback success, CSCallback failure)
{
	sendData("cashBalance", success, failure);
}

EXPORT void SeltariaSDK_GetCashProducts(CSCallback success, CSCallback /* failure */)
{
	std::vector<std::string> products = dataValues("product");
	std::string list;
	for (size_t i = 0; i < products.size(); i++)
	{
		std::pair<std::string, std::string> entry = keyed(products[i]);
		list += (i > 0 ? "," : "") + quote(entry.first) + ":" + entry.second;
	}
	reply(success, "{\"productList\":{" + list + "}}");
}

EXPORT void SeltariaSDK_SetPurchaseCashCallback(CSCallback success) { state.purchaseCallback = success; }

EXPORT void SeltariaSDK_PurchaseCashProduct(const char* pid, CSCallback failure)
{
	std::vector<std::string> products = dataValues("product");
	for (size_t i = 0; i < products.size(); i++)
	{
		if (keyed(products[i]).first == str(pid))
		{
			device("PurchaseCashProduct: " + str(pid) + " (this stand-in takes no payment)");
			reply(state.purchaseCallback, "{\"hasSuccess\":false,\"otherInfos\":{\"pid\":" + quote(str(pid)) + "}}");
			return;
		}
	}
	failPayment(failure, ERROR_NOT_FOUND, "unknown product " + str(pid));
}

EXPORT void SeltariaSDK_GetGameFriends(CSCallback success, CSCallback /* failure */)
{
	std::vector<std::string> friends = dataValues("gameFriend");
	std::string list;
	for (size_t i = 0; i < friends.size(); i++)
	{
		Members members = parts(friends[i]);
		int uid = integer(member(friends[i], "uid"), 0);
		std::string object;
		for (size_t k = 0; k < members.size(); k++)
		{
			std::string value = members[k].first == "relation" ? std::to_string(state.relations[uid]) : members[k].second;
			object += (k > 0 ? "," : "") + quote(members[k].first) + ":" + value;
		}
		list += (i > 0 ? ",{" : "{") + object + "}";
	}
	reply(success, "{\"friends\":[" + list + "]}");
}

// Sets or clears Following on the relation with fuid.
static void changeFollowing(int fuid, bool follow, CSCallback success, CSCallback failure)
{
	if (fuid <= 0 || fuid == state.loggedInUid) { fail(failure, ERROR_BAD_ARGUMENT, "not a friend's uid: " + std::to_string(fuid)); return; }
	int& relation = state.relations[fuid];
	if (!follow && (relation & FOLLOWING) == 0) { fail(failure, ERROR_NOT_FOUND, "not following " + std::to_string(fuid)); return; }
	relation = follow ? (relation | FOLLOWING) : (relation & ~FOLLOWING);
	reply(success, "{\"relation\":" + std::to_string(relation) + "}");
}

EXPORT void SeltariaSDK_RequestGameFriend(int fuid, CSCallback success, CSCallback failure)
{
	changeFollowing(fuid, true, success, failure);
}

EXPORT void SeltariaSDK_CancelGameFriend(int fuid, CSCallback success, CSCallback failure)
{
	changeFollowing(fuid, false, success, failure);
}

EXPORT void SeltariaSDK_ForgotPassword(const char* email, CSCallback success, CSCallback failure)
{
	if (state.identities.count("email:" + str(email)) == 0) fail(failure, ERROR_NOT_FOUND, "no account has the email " + str(email));
	else reply(success, "{}");
}

EXPORT void SeltariaSDK_ChangePassword(const char* curPassword, const char* newPassword, CSCallback success, CSCallback failure)
{
	User* user = loggedInUser();
	if (user == NULL || state.loggedInAuthType != AUTH_SELTARIA) fail(failure, ERROR_NOT_LOGGED_IN, "not logged in with a Seltaria account");
	else if (user->password != str(curPassword)) fail(failure, ERROR_REFUSED, "wrong password");
	else if (str(newPassword).empty()) fail(failure, ERROR_BAD_ARGUMENT, "the new password is empty");
	else
	{
		user->password = newPassword;
		reply(success, "{}");
	}
}

EXPORT void SeltariaSDK_CheckTerms(CSCallback success, CSCallback failure)
{
	sendData("terms", success, failure);
}

EXPORT int SeltariaSDK_AgreeTerms() { state.termsAgreed = true; return 1; }
EXPORT void SeltariaSDK_DisagreeTerms() { state.termsAgreed = false; }
EXPORT int SeltariaSDK_IsTermsAgreed() { return state.termsAgreed; }
EXPORT int SeltariaSDK_IsEnablePushService() { return state.pushEnabled; }
EXPORT void SeltariaSDK_EnablePushService() { state.pushEnabled = true; }
EXPORT void SeltariaSDK_DisablePushService() { state.pushEnabled = false; }
EXPORT void SeltariaSDK_SetPushArrivedCallback(CSCallback callback) { state.pushCallback = callback; }
EXPORT void SeltariaSDK_RegisterRemoteNotification() { state.pushEnabled = true; }
EXPORT void SeltariaSDK_UnregisterRemoteNotification() { state.pushEnabled = false; }

// ---- exports: support service ----

EXPORT const char* SeltariaSDK_GetNoticeInfoList()
{
	static std::string notices;
	return dataValue("notices", notices) ? notices.c_str() : NULL;
}

EXPORT int SeltariaSDK_ShowNoticeView(const char* placement, int ignoreFrequency)
{
	std::string notices;
	dataValue("notices", notices);
	Members list = parts(notices);
	for (size_t i = 0; i < list.size(); i++)
	{
		if (text(member(list[i].second, "placement")) != str(placement)) continue;
		if (!state.shownPlacements.insert(str(placement)).second && !ignoreFrequency) return 0;
		device("ShowNoticeView: " + list[i].second);
		return 1;
	}
	return 0;
}

static void uploadProfile(int width, int height, const char* source, CSCallback success, CSCallback failure)
{
	User* user = loggedInUser();
	if (user == NULL) { fail(failure, ERROR_NOT_LOGGED_IN, "not logged in"); return; }
	if (width <= 0 || height <= 0) { fail(failure, ERROR_BAD_ARGUMENT, "width and height must be positive"); return; }
	std::string name = std::to_string(user->uid) + "/" + std::to_string(++state.uploads) + "-" + source + "-" + std::to_string(width) + "x" + std::to_string(height) + ".png";
	user->profileImages.push_back("https://profile.invalid/" + name);
	reply(success, "{\"url\":" + quote(user->profileImages.back()) + ",\"filePath\":" + quote("profile/" + name) + "}");
}

EXPORT void SeltariaSDK_UploadProfileInGallery(int width, int height, CSCallback success, CSCallback failure)
{
	uploadProfile(width, height, "gallery", success, failure);
}

EXPORT void SeltariaSDK_UploadProfileByTakeshot(int width, int height, CSCallback success, CSCallback failure)
{
	uploadProfile(width, height, "takeshot", success, failure);
}

EXPORT void SeltariaSDK_RollbackProfileImage(CSCallback success, CSCallback failure)
{
	User* user = loggedInUser();
	if (user == NULL) fail(failure, ERROR_NOT_LOGGED_IN, "not logged in");
	else if (user->profileImages.size() < 2) fail(failure, ERROR_NOT_FOUND, "there is no previous profile image");
	else
	{
		user->profileImages.pop_back();
		reply(success, "{\"url\":" + quote(user->profileImages.back()) + "}");
	}
}

EXPORT void SeltariaSDK_GetUsersProfile(const char* userids, CSCallback success, CSCallback failure)
{
	std::string ids = str(userids) + ",";
	std::vector<std::string> profiles = dataValues("profile");
	std::string infos;
	for (size_t start = 0, comma; (comma = ids.find(',', start)) != std::string::npos; start = comma + 1)
	{
		std::string id = trimmed(ids, start, comma);
		if (!isInteger(id)) { fail(failure, ERROR_BAD_ARGUMENT, "not a user id: " + id); return; }
		for (size_t i = 0; i < profiles.size(); i++)
		{
			std::pair<std::string, std::string> entry = keyed(profiles[i]);
			if (entry.first == id) infos += (infos.empty() ? "" : ",") + quote(id) + ":" + entry.second;
		}
	}
	reply(success, "{\"profileInfos\":{" + infos + "}}");
}

EXPORT int SeltariaSDK_SetGameLanguage(const char* language)
{
	std::string value = str(language);
	return value == "ko" || value == "en" || value == "cn";
}

EXPORT void SeltariaSDK_OpenCSWebPage() { device("OpenCSWebPage"); }
EXPORT void SeltariaSDK_OpenWebBrowser(const char* url) { device("OpenWebBrowser: " + str(url)); }
EXPORT void SeltariaSDK_OpenWebView(const char* url) { device("OpenWebView: " + str(url)); }

// ---- exports: MeRS ----

EXPORT void SeltariaSDK_InitializeMeRSService(CSCallback callback) { state.messageReceiver = callback; }
EXPORT void SeltariaSDK_UpdateMessageReceiver(CSCallback callback) { state.messageReceiver = callback; }
EXPORT void SeltariaSDK_JoinPublicChannel(int channelNum) { state.publicChannels.insert(channelNum); }
EXPORT void SeltariaSDK_LeavePublicChannel(int channelNum) { state.publicChannels.erase(channelNum); }

EXPORT void SeltariaSDK_SendMessage(int msgType, const char* receiverID, const char* message)
{
	std::string receiver = str(receiverID);
	bool delivered = (msgType == 0 && receiver == std::to_string(state.loggedInUid))
		|| (msgType == 1 && isInteger(receiver) && state.publicChannels.count(atoi(receiver.c_str())) != 0);
	if (delivered)
	{
		reply(state.messageReceiver, "{\"type\":" + std::to_string(msgType) + ",\"senderID\":" + quote(std::to_string(state.loggedInUid))
			+ ",\"receiverID\":" + quote(receiver) + ",\"message\":" + quote(str(message)) + "}");
	}
}

// ---- exports: platforms ----

static bool initPlatform(int type, bool valid)
{
	if (valid) state.initializedPlatforms.insert(type);
	return valid;
}

// Fails the call and returns false when the platform's Init hasn't succeeded.
static bool platformReady(int type, CSCallback failure)
{
	if (state.initializedPlatforms.count(type) != 0) return true;
	fail(failure, ERROR_NOT_INITIALIZED, std::string(AUTH_NAMES[type]) + " is not initialized");
	return false;
}

EXPORT int SeltariaSDK_InitKakao(const char* clientID, const char* clientSecret)
{
	return initPlatform(AUTH_KAKAO, !str(clientID).empty() && !str(clientSecret).empty());
}

EXPORT void SeltariaSDK_GetKakaoFriends(CSCallback success, CSCallback failure)
{
	if (platformReady(AUTH_KAKAO, failure)) sendData("kakaoFriends", success, failure);
}

EXPORT void SeltariaSDK_SendKakaoLinkMessage(const char* receiver, const char* templateId, const char* jsonMetainfo, CSCallback success, CSCallback failure)
{
	if (!platformReady(AUTH_KAKAO, failure)) return;
	if (str(receiver).empty() || str(templateId).empty()) { fail(failure, ERROR_BAD_ARGUMENT, "a link message needs a receiver and a template id"); return; }
	device("SendKakaoLinkMessage: " + str(receiver) + " " + str(templateId) + " " + str(jsonMetainfo));
	reply(success, "{}");
}

EXPORT void SeltariaSDK_PostKakaoStory(const char* imagePath, const char* message, CSCallback success, CSCallback failure)
{
	if (!platformReady(AUTH_KAKAO, failure)) return;
	if (str(imagePath).empty() && str(message).empty()) { fail(failure, ERROR_BAD_ARGUMENT, "a story needs a message or an image"); return; }
	device("PostKakaoStory: " + str(imagePath) + " " + str(message));
	reply(success, "{}");
}

EXPORT void SeltariaSDK_ShowKakaoMessageBlockDialog(CSCallback success, CSCallback failure)
{
	if (!platformReady(AUTH_KAKAO, failure)) return;
	device("ShowKakaoMessageBlockDialog");
	reply(success, "{}");
}

EXPORT int SeltariaSDK_InitFacebook() { return initPlatform(AUTH_FACEBOOK, true); }

EXPORT void SeltariaSDK_GetFacebookFriends(CSCallback success, CSCallback failure)
{
	if (platformReady(AUTH_FACEBOOK, failure)) sendData("facebookFriends", success, failure);
}

EXPORT void SeltariaSDK_SendFacebookRequestWithRequestDialog(const char* param, const char* message, const char* title, CSCallback success, CSCallback failure)
{
	if (!platformReady(AUTH_FACEBOOK, failure)) return;
	if (str(message).empty()) { fail(failure, ERROR_BAD_ARGUMENT, "a request needs a message"); return; }
	device("SendFacebookRequestWithRequestDialog: " + str(title) + " " + str(message) + " " + str(param));
	reply(success, "{\"requestId\":" + quote("request-" + std::to_string(state.loggedInUid) + "-" + std::to_string(++state.facebookDialogs)) + "}");
}

EXPORT void SeltariaSDK_PostFacebookFeedWithFeedDialog(const char* param, CSCallback success, CSCallback failure)
{
	if (!platformReady(AUTH_FACEBOOK, failure)) return;
	device("PostFacebookFeedWithFeedDialog: " + str(param));
	reply(success, "{\"postId\":" + quote("post-" + std::to_string(state.loggedInUid) + "-" + std::to_string(++state.facebookDialogs)) + "}");
}

EXPORT int SeltariaSDK_IsFacebookGrantedPermission(const char* permissionName)
{
	return state.initializedPlatforms.count(AUTH_FACEBOOK) != 0 && state.facebookGranted.count(str(permissionName)) != 0;
}

EXPORT void SeltariaSDK_GetFacebookPermissions(CSCallback success, CSCallback failure)
{
	if (!platformReady(AUTH_FACEBOOK, failure)) return;
	std::string list;
	for (std::set<std::string>::iterator it = state.facebookGranted.begin(); it != state.facebookGranted.end(); ++it)
		list += (list.empty() ? "" : ",") + std::string("{\"permission\":") + quote(*it) + ",\"status\":\"granted\"}";
	for (std::set<std::string>::iterator it = state.facebookDeclined.begin(); it != state.facebookDeclined.end(); ++it)
		list += (list.empty() ? "" : ",") + std::string("{\"permission\":") + quote(*it) + ",\"status\":\"declined\"}";
	reply(success, "{\"permissions\":[" + list + "]}");
}

EXPORT void SeltariaSDK_ReAskFacebookDeclinedPermission(const char* permissionName, CSCallback success, CSCallback failure)
{
	if (!platformReady(AUTH_FACEBOOK, failure)) return;
	if (state.facebookDeclined.erase(str(permissionName)) == 0) { fail(failure, ERROR_NOT_FOUND, str(permissionName) + " is not a declined permission"); return; }
	device("ReAskFacebookDeclinedPermission: " + str(permissionName));
	state.facebookGranted.insert(str(permissionName));
	reply(success, "{}");
}

// ---- exports: Google+ and Naver ----

EXPORT int SeltariaSDK_InitGooglePlus() { return initPlatform(AUTH_GOOGLEPLUS, true); }

EXPORT int SeltariaSDK_InitNaver(const char* clientID, const char* clientSecret, const char* clientName, const char* redirectURL)
{
	return initPlatform(AUTH_NAVER, !str(clientID).empty() && !str(clientSecret).empty() && !str(clientName).empty() && !str(redirectURL).empty());
}
