using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using MiriRia.Utils;
using MiriRia.Utils.Model;
using Xunit;

namespace Tests
{
    public class OpenApiV1Tests
    {
        [Fact]
        public void HandleGetsTheGoodsBackFromTheStandInAndIsRefusedAWrongToken()
        {
            // Port 0 lets the system pick a free port, which is read and then released so the
            // HttpListener can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            String server = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener listener = Stubs.OpenApiServer.start(server, "key", "0123456789abcdef", "token");
            try
            {
                RequestMode request = new RequestMode
                {
                    @public = new Public { timestamp = "1" },
                    @private = new Private
                    {
                        servicedata = new List<ServicedataItem>
                        {
                            new ServicedataItem { tax_num = "91", param = new List<ParamItem> { new ParamItem { u_name = "Äpfel + Birnen", u_num = "1" }, new ParamItem { u_name = "tea", u_num = "2" } } }
                        }
                    }
                };

                ReceiveMsg msg = new OpenApiV1().handle(server, request, "0123456789abcdef", "key", "token");
                Assert.Equal("0000", msg.code);
                Assert.Equal(new[] { "Äpfel + Birnen", "tea" }, msg.result.ConvertAll(item => item.u_name));

                Assert.Equal("9999", new OpenApiV1().handle(server, request, "0123456789abcdef", "key", "wrong").code);
            }
            finally
            {
                // Closing stops the listener, so the background thread's GetContext throws and the
                // thread ends.
                listener.Close();
            }
        }
    }
}
