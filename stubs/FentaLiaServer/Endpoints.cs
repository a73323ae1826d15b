// Stands in for the member web service's /member/ajax/*.ashx handlers the app calls (notes/server-protocol.md §1).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace FentaLiaServer
{
    static class Endpoints
    {
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static readonly object OutboxLock = new object();
        // An SMS code is accepted for this long after it was sent.
        const int CodeMinutes = 10;

        public static void Map(WebApplication app, Store store, Settings settings)
        {
            // A reply is the handler's text, HTTP 200, no trailing newline.
            void Ajax(string name, Func<Form, HttpContext, string> handler, string type = "text/plain")
            {
                app.Map("/member/ajax/" + name, async (HttpContext c) =>
                {
                    var form = await Form.ReadAsync(c.Request);
                    return Results.Text(handler(form, c), type, Encoding.UTF8);
                });
            }
            void Page(string path, string title, string text)
            {
                string html = $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head><body><h1>{title}</h1><p>{text}</p></body></html>";
                app.MapGet(path, () => Results.Text(html, "text/html", Encoding.UTF8));
            }
            string BaseUrl(HttpContext c) => c.Request.Scheme + "://" + c.Request.Host;

            Page("/course.html", "使用教程", "分类、知识的新增、搜索与同步的使用说明。");
            Page("/license.html", "使用协议", "本软件的使用协议。");
            Page("/privacy.html", "隐私政策", "本软件的隐私政策。");

            bool UserExists(string user) => store.Scalar("select 1 from users where user_name=@u", "@u", user) != null;
            bool JobExists(string user, string job) =>
                store.Scalar("select 1 from job_number where user_name=@u and job_number=@j", "@u", user, "@j", job) != null;
            bool CodeOk(string tel, string code) => tel != "" && code != "" &&
                store.Scalar("select 1 from sms_code where tel=@t and code=@c and used=0 and send_time>=@since",
                    "@t", tel, "@c", code, "@since", DateTime.Now.AddMinutes(-CodeMinutes).ToString(Store.TimeFormat)) != null;
            void UseCode(string tel, string code) =>
                store.Exec("update sms_code set used=1 where tel=@t and code=@c", "@t", tel, "@c", code);

            // E1: the 13 fields of notes §2.1
            Ajax("softparam_get_app.ashx", (f, c) =>
            {
                string sql = string.Join("[valdavel]", settings.SqlUser, EncryptStr.Encrypt(settings.SqlPassword),
                    settings.SqlCatalog, "127.0.0.1," + settings.SqlPort);
                return string.Join("[#valdavel#]", store.Param("UploadPicSize"), sql, store.Param("SynSwitch"),
                    store.Param("LoginCheckInterval"), BaseUrl(c) + "/course.html", BaseUrl(c) + "/license.html",
                    BaseUrl(c) + "/privacy.html", store.Param("Reserved"), store.Param("MonthAmount"), store.Param("YearAmount"),
                    store.Param("MonthAmountiOS"), store.Param("YearAmountiOS"), store.Param("AppUpdateiOSURL"));
            });
            // E7, E8, E9
            Ajax("login_pre_param_get_app.ashx", (f, c) => BaseUrl(c) + "/license.html");
            Ajax("login_pre_license_url_get.ashx", (f, c) => BaseUrl(c) + "/license.html");
            Ajax("login_pre_privacy_url_get.ashx", (f, c) => BaseUrl(c) + "/privacy.html");

            // E2: lose,0 no account; lose,1 no or disabled job number; lose,2 wrong password;
            // else succeed,<limits>,<expire_time>[valdavel]<server now>. An expired job number still succeeds.
            Ajax("client_login.ashx", (f, c) =>
            {
                if (!UserExists(f["user_name"]))
                {
                    return "lose,0";
                }
                var rows = store.Rows("select pass_word, limits, expire_time from job_number where user_name=@u and job_number=@j and status='1'",
                    "@u", f["user_name"], "@j", f["job_number"]);
                if (rows.Count == 0)
                {
                    return "lose,1";
                }
                if (rows[0][0] != f["pass_word"])
                {
                    return "lose,2";
                }
                return "succeed," + rows[0][1] + "," + TimeText(rows[0][2]) + "[valdavel]" + Store.Now();
            });

            // FuncMod.UpdateLoginSession: a new session guid (32 chars) for the job number, read back by E3.
            Ajax("session_guid_update_app.ashx", (f, c) =>
            {
                string guid = Guid.NewGuid().ToString("N");
                int n = store.Exec("update job_number set session_guid=@g, last_login_time=@t where user_name=@u and job_number=@j",
                    "@g", guid, "@t", Store.Now(), "@u", f["user_name"], "@j", f["job_number"]);
                return n == 0 ? "" : guid;
            });
            // E3
            Ajax("session_guid_get_app.ashx", (f, c) =>
                store.Scalar("select session_guid from job_number where user_name=@u and job_number=@j",
                    "@u", f["user_name"], "@j", f["job_number"]) ?? "");
            // FuncMod.GetServerExpireTime
            Ajax("expire_time_get_app.ashx", (f, c) =>
                TimeText(store.Scalar("select expire_time from job_number where user_name=@u and job_number=@j",
                    "@u", f["user_name"], "@j", f["job_number"]) ?? ""));
            // FuncMod.LoadJobNums: ExpireTime is EncryptStr-encrypted (JobNumItem decrypts it).
            Ajax("jobnumber_list_app.ashx", (f, c) =>
            {
                var rows = store.Rows("select user_name, job_number, remark, limits, expire_time from job_number where user_name=@u order by job_number",
                    "@u", f["user_name"]);
                return JsonSerializer.Serialize(rows.Select(r => new
                {
                    UserName = r[0],
                    JobNum = r[1],
                    Remark = r[2],
                    Limits = r[3],
                    ExpireTime = EncryptStr.Encrypt(TimeText(r[4])),
                }), Json);
            }, "application/json");
            // FuncMod.LoadPurchaseRecords: grade "1" → every order of the account, else the job number's.
            Ajax("purchase_record_list_app.ashx", (f, c) =>
            {
                var rows = f["grade"] == "1"
                    ? store.Rows("select subject, job_num, pay_way, pay_limit, start_time, end_time from pay_order where user_name=@u order by create_time desc, order_no desc",
                        "@u", f["user_name"])
                    : store.Rows("select subject, job_num, pay_way, pay_limit, start_time, end_time from pay_order where user_name=@u and job_num=@j order by create_time desc, order_no desc",
                        "@u", f["user_name"], "@j", f["job_num"]);
                return JsonSerializer.Serialize(rows.Select(r => new
                {
                    Subject = r[0],
                    JobNum = r[1],
                    Pay_Way = r[2],
                    Pay_Limit = r[3],
                    start_time = r[4],
                    end_time = r[5],
                }), Json);
            }, "application/json");

            // E4: the code goes to the outbox file beside the store instead of a phone.
            Ajax("send_sms_code.ashx", (f, c) =>
            {
                string tel = f["tel"];
                if (tel == "")
                {
                    return "请输入手机号";
                }
                string code = RandomNumberGenerator.GetInt32(0, 1000000).ToString("000000");
                store.Exec("insert into sms_code(tel, code, send_time) values(@t, @c, @s)", "@t", tel, "@c", code, "@s", Store.Now());
                lock (OutboxLock)
                {
                    File.AppendAllText(store.Path + ".sms.txt", tel + " " + code + "\n");
                }
                return "1";
            });
            // E5
            Ajax("register_validate_app.ashx", (f, c) =>
            {
                if (f["user_name"] == "")
                {
                    return "请输入用户名";
                }
                if (UserExists(f["user_name"]))
                {
                    return "用户名已存在";
                }
                return CodeOk(f["tel"], f["reg_validate"]) ? "1" : "验证码不正确或已过期";
            });
            // E6: the account and its creator job number 1001 (limits 1, the account password). The job number is
            // expired from its creation (expire_time one second before create_time): no free period; only a
            // confirmed payment moves expire_time.
            Ajax("register.ashx", (f, c) =>
            {
                string user = f["user_name"];
                if (user == "" || f["pass_word"] == "")
                {
                    return "用户名和密码不能为空";
                }
                if (UserExists(user))
                {
                    return "用户名已存在";
                }
                if (!CodeOk(f["tel"], f["reg_validate"]))
                {
                    return "验证码不正确或已过期";
                }
                string now = Store.Now();
                store.Exec("insert into users(user_name, pass_word, tel, qq, email, weixin, reg_source, reg_time) values(@u, @p, @t, @q, @e, @w, @s, @n)",
                    "@u", user, "@p", f["pass_word"], "@t", f["tel"], "@q", f["qq"], "@e", f["email"], "@w", f["weixin"],
                    "@s", f["reg_source"], "@n", now);
                store.Exec("insert into job_number(user_name, job_number, pass_word, remark, limits, expire_time, status, create_time) values(@u, '1001', @p, '创建者', '1', @e, '1', @n)",
                    "@u", user, "@p", f["pass_word"], "@e", Expired(), "@n", now);
                UseCode(f["tel"], f["reg_validate"]);
                return "注册成功";
            });

            // E10, E11, E12: the code must have been sent to the account's own phone.
            string CheckTel(Form f)
            {
                var tel = store.Scalar("select tel from users where user_name=@u", "@u", f["user_name"]);
                if (tel == null)
                {
                    return "用户名不存在";
                }
                if (tel != f["tel"])
                {
                    return "手机号与注册时的手机号不一致";
                }
                return CodeOk(f["tel"], f["tel_validate"]) ? "1" : "验证码不正确或已过期";
            }
            Ajax("retrieve_pw_validate.ashx", (f, c) => CheckTel(f));
            Ajax("retrieve_pw.ashx", (f, c) =>
            {
                string r = CheckTel(f);
                if (r != "1")
                {
                    return r;
                }
                if (f["new_password"] == "")
                {
                    return "请输入新密码";
                }
                store.Exec("update users set pass_word=@p where user_name=@u", "@p", f["new_password"], "@u", f["user_name"]);
                UseCode(f["tel"], f["tel_validate"]);
                return "密码重置成功";
            });
            Ajax("retrieve_jobnum_pw_app.ashx", (f, c) =>
            {
                string r = CheckTel(f);
                if (r != "1")
                {
                    return r;
                }
                if (!JobExists(f["user_name"], f["job_num"]))
                {
                    return "工号不存在";
                }
                if (f["new_password"] == "")
                {
                    return "请输入新密码";
                }
                store.Exec("update job_number set pass_word=@p where user_name=@u and job_number=@j",
                    "@p", f["new_password"], "@u", f["user_name"], "@j", f["job_num"]);
                UseCode(f["tel"], f["tel_validate"]);
                return "工号密码重置成功";
            });

            // E13: users.manage_limit, "1" (the default) = the password is asked again before job-number management.
            Ajax("jobnum_manage_limit_app.ashx", (f, c) =>
                store.Scalar("select manage_limit from users where user_name=@u", "@u", f["user_name"]) ?? "0");
            // E14: "0" = the job number exists. A new job number is expired from its creation, like 1001.
            Ajax("jobnumber_new_app.ashx", (f, c) =>
            {
                if (!UserExists(f["user_name"]))
                {
                    return "用户名不存在";
                }
                if (f["job_number"] == "" || JobExists(f["user_name"], f["job_number"]))
                {
                    return "0";
                }
                string now = Store.Now();
                store.Exec("insert into job_number(user_name, job_number, pass_word, remark, limits, expire_time, status, create_time) values(@u, @j, @p, @r, @l, @e, '1', @n)",
                    "@u", f["user_name"], "@j", f["job_number"], "@p", f["pass_word"], "@r", f["remark"],
                    "@l", f["limits"] == "1" ? "1" : "0", "@e", Expired(), "@n", now);
                return "1";
            });
            // E15, E16: "1" = done, else the reason the app shows.
            Ajax("jobnumber_edit_app.ashx", (f, c) =>
                store.Exec("update job_number set remark=@r, limits=@l where user_name=@u and job_number=@j",
                    "@r", f["remark"], "@l", f["limits"] == "1" ? "1" : "0", "@u", f["user_name"], "@j", f["job_number"]) == 0
                    ? "工号不存在" : "1");
            Ajax("jobnumber_del_app.ashx", (f, c) =>
                store.Exec("delete from job_number where user_name=@u and job_number=@j", "@u", f["user_name"], "@j", f["job_number"]) == 0
                    ? "工号不存在" : "1");
            // E17: flag 1 = own password (original_pw checked, "0" when wrong); flag 2 = reset by a manager.
            Ajax("change_jobnum_pw_app.ashx", (f, c) =>
            {
                if (f["new_pass_word"] == "")
                {
                    return "0";
                }
                if (f["flag"] == "1")
                {
                    return store.Exec("update job_number set pass_word=@n where user_name=@u and job_number=@j and pass_word=@o",
                        "@n", f["new_pass_word"], "@u", f["user_name"], "@j", f["job_num"], "@o", f["original_pw"]) == 0 ? "0" : "1";
                }
                return store.Exec("update job_number set pass_word=@n where user_name=@u and job_number=@j",
                    "@n", f["new_pass_word"], "@u", f["user_name"], "@j", f["job_num"]) == 0 ? "0" : "1";
            });

            // E18, E19, E20: an unpaid order (status '0'); the amount comes from pay_limit and soft_param.
            // Nothing here confirms a payment, so expire_time does not move.
            string NewOrder(Form f, string payWay, string payLimit, string amount, string prepayId)
            {
                string orderNo = DateTime.Now.ToString("yyyyMMddHHmmss") + RandomNumberGenerator.GetInt32(0, 1000000).ToString("000000");
                string subject = "工号" + f["job_num"] + "续费" + (payLimit == "1" ? "1个月" : "一年");
                store.Exec(@"insert into pay_order(order_no, user_name, job_num, pay_limit, pay_way, pay_source, amount, subject, status, prepay_id, create_time)
values(@o, @u, @j, @l, @w, @s, @a, @sub, '0', @p, @n)",
                    "@o", orderNo, "@u", f["user_name"], "@j", f["job_num"], "@l", payLimit, "@w", payWay, "@s", f["pay_source"],
                    "@a", amount, "@sub", subject, "@p", prepayId, "@n", Store.Now());
                return orderNo;
            }
            string OrderError(Form f)
            {
                if (!JobExists(f["user_name"], f["job_num"]))
                {
                    return "工号不存在";
                }
                return f["pay_limit"] == "1" || f["pay_limit"] == "2" ? null : "续费期限不正确";
            }
            string Amount(string payLimit, bool iOS) =>
                store.Param((payLimit == "1" ? "MonthAmount" : "YearAmount") + (iOS ? "iOS" : ""));

            Ajax("create_prepayid_wechat.ashx", (f, c) =>
            {
                string err = OrderError(f);
                if (err != null)
                {
                    return err;
                }
                // WeChat Pay issues prepay ids through its unified order call; this stub makes one
                // up locally ("wx" plus 32 hex digits) and contacts no payment service.
                string prepayId = "wx" + Guid.NewGuid().ToString("N");
                NewOrder(f, "1", f["pay_limit"], Amount(f["pay_limit"], false), prepayId);
                string nonce = Guid.NewGuid().ToString("N");
                string timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
                // WeChat Pay's V2 signature appends "&key=" and the merchant API key to this
                // sorted string before hashing; this stub hashes the string alone, with pay-secret
                // as the HMAC key.
                string sign = Sign(settings, $"appid={settings.WeChatAppId}&noncestr={nonce}&package=Sign=WXPay&partnerid={settings.WeChatPartnerId}&prepayid={prepayId}&timestamp={timestamp}");
                return JsonSerializer.Serialize(new
                {
                    appid = settings.WeChatAppId,
                    partner_id = settings.WeChatPartnerId,
                    prepay_id = prepayId,
                    package_value = "Sign=WXPay",
                    nonce_str = nonce,
                    timestamp,
                    sign,
                }, Json);
            }, "application/json");
            Ajax("create_order_alipay.ashx", (f, c) =>
            {
                string err = OrderError(f);
                if (err != null)
                {
                    return err;
                }
                string amount = Amount(f["pay_limit"], false);
                string orderNo = NewOrder(f, "2", f["pay_limit"], amount, null);
                string subject = store.Scalar("select subject from pay_order where order_no=@o", "@o", orderNo);
                var pairs = new SortedDictionary<string, string>(StringComparer.Ordinal)
                {
                    ["app_id"] = settings.AlipayAppId,
                    ["biz_content"] = JsonSerializer.Serialize(new
                    {
                        out_trade_no = orderNo,
                        total_amount = decimal.TryParse(amount, NumberStyles.Number, CultureInfo.InvariantCulture, out var d)
                            ? d.ToString("0.00", CultureInfo.InvariantCulture) : amount,
                        subject,
                        product_code = "QUICK_MSECURITY_PAY",
                    }, Json),
                    ["charset"] = "utf-8",
                    ["method"] = "alipay.trade.app.pay",
                    ["sign_type"] = "HMAC-SHA256",
                    ["timestamp"] = Store.Now(),
                    ["version"] = "1.0",
                };
                // Alipay signs this sorted, unescaped key=value string with RSA2 or RSA and the
                // merchant's private key, and its sign is Base64; this stub uses HMAC-SHA256 keyed
                // by pay-secret and returns uppercase hex.
                string sign = Sign(settings, string.Join("&", pairs.Select(p => p.Key + "=" + p.Value)));
                return string.Join("&", pairs.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value))) + "&sign=" + sign;
            });
            // pay_limit is the App Store product id here; it is stored as "1"/"2" like the Android orders.
            Ajax("create_order_applepurchase.ashx", (f, c) =>
            {
                string limit = f["pay_limit"] == settings.AppleMonthProductId ? "1" : f["pay_limit"] == settings.AppleYearProductId ? "2" : null;
                if (limit == null)
                {
                    return "商品不存在";
                }
                if (!JobExists(f["user_name"], f["job_num"]))
                {
                    return "工号不存在";
                }
                return "success," + NewOrder(f, "3", limit, Amount(limit, true), null);
            });
        }

        /// <summary>The expiry of a new job number: already past, so the app says 工号已到期 until it is renewed.</summary>
        static string Expired() => DateTime.Now.AddSeconds(-1).ToString(Store.TimeFormat);

        /// <summary>A stored time as "yyyy-MM-dd HH:mm:ss" (a test may have written it in another form).</summary>
        static string TimeText(string value) =>
            DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) ? t.ToString(Store.TimeFormat) : value;

        static string Sign(Settings settings, string text)
        {
            using var h = new HMACSHA256(Encoding.UTF8.GetBytes(settings.PaySecret));
            return Convert.ToHexString(h.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
    }
}
