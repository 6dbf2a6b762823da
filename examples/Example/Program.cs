/*
 * Builds a goods request from the command-line arguments, sends it through OpenApiV1.handle, and
 * prints the reply code, its description and each returned item. It then runs the sixth argument
 * through three helpers: AesUtils keyed with the app secret, the CryptoUtils AES pair, which takes
 * no key argument, and Md5SaltCrypto with its check.
 */
using System;
using System.Collections.Generic;
using MiriRia;
using MiriRia.Utils;
using MiriRia.Utils.Model;
using RenneTra;

namespace Example
{
    public class Program
    {
        // dotnet run --project examples/Example -- <serverUrl> <appKey> <appSecret> <accessToken> <taxNum> <goodsName>...
        public static void Main(String[] args)
        {
            String appSecret = args[2];
            List<ParamItem> goods = new List<ParamItem>();
            // Goods names start at index 5, and each one is sent with u_num "1".
            for (int i = 5; i < args.Length; i++)
            {
                goods.Add(new ParamItem { u_name = args[i], u_num = "1" });
            }
            RequestMode requestMode = new RequestMode();
            requestMode.@public = new Public { timestamp = Kits.currentTimeMillis().ToString() };
            requestMode.@private = new Private
            {
                servicedata = new List<ServicedataItem> { new ServicedataItem { timestamp = Kits.currentTimeMillis(), tax_num = args[4], param = goods } }
            };

            ReceiveMsg msg = new OpenApiV1().handle(args[0], requestMode, appSecret, args[1], args[3]);
            Console.WriteLine("code: " + msg.code + ", describe: " + msg.describe);
            foreach (CodeItem item in msg.result ?? new List<CodeItem>())
            {
                Console.WriteLine(item.u_num + " x " + item.u_name + ": " + item.u_code);
            }

            // This needs at least one goods name, because with only five arguments args[5] throws.
            String name = args[5];
            String encrypted = AesUtils.Encrypt(name, appSecret);
            Console.WriteLine("AesUtils: " + encrypted + " -> " + AesUtils.Decrypt(encrypted, appSecret));
            encrypted = CryptoUtils.AesCrypto(name);
            Console.WriteLine("CryptoUtils: " + encrypted + " -> " + CryptoUtils.AESDecrypt(encrypted));
            String hash = CryptoUtils.Md5SaltCrypto(name);
            Console.WriteLine("Md5SaltCrypto: " + hash + ", checkMd5Salt: " + CryptoUtils.checkMd5Salt(name, hash));
        }
    }
}
