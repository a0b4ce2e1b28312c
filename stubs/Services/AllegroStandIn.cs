// Stand-in for the Allegro REST API (an outside server): the device-code authorisation, the carriers list and the
// parcel shipments of orders, answered with the add-on's own response classes. Tokens, confirmed devices and the
// shipments the add-on sends are kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using telverio.HurtownieSync.UI.Models.Allegro;

namespace HurtownieSync.Services
{
    public class AllegroData
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public List<ResponseAllegroGetOrderCarrier> Carriers { get; set; } = new List<ResponseAllegroGetOrderCarrier>();
        public List<string> Orders { get; set; } = new List<string>();
        /// <summary>Device codes by user code, with whether the user has confirmed them.</summary>
        public Dictionary<string, (string DeviceCode, bool Confirmed)> Devices { get; set; } = new Dictionary<string, (string, bool)>();
        public ResponseAllegroAuthToken Token { get; set; }
        public Dictionary<string, List<ResponseAllegroPostParcelTrackingNumber>> Shipments { get; set; } = new Dictionary<string, List<ResponseAllegroPostParcelTrackingNumber>>();
    }

    public static class AllegroStandIn
    {
        public static void Map(WebApplication app, AllegroData data)
        {
            app.MapGet("/apps/", () => Results.Content("<html><body><h1>Allegro: rejestracja aplikacji</h1></body></html>", "text/html"));

            app.MapPost("/auth/oauth/device", async (HttpRequest request) =>
            {
                var form = await request.ReadFormAsync();
                if (!isClient(request, data) || form["client_id"] != data.ClientId)
                    return invalidClient();
                var userCode = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                var deviceCode = Guid.NewGuid().ToString("N");
                data.Devices[userCode] = (deviceCode, false);
                var verification = $"{request.Scheme}://{request.Host}/skojarz-aplikacje";
                return json(new ResponseAllegroAuthDevice
                {
                    device_code = deviceCode, user_code = userCode, expires_in = 3600, interval = 5,
                    verification_uri = verification, verification_uri_complete = verification + "?code=" + userCode
                });
            });

            // The page the user opens in the browser: opening it confirms the device.
            app.MapGet("/skojarz-aplikacje", (string code) =>
            {
                if (code == null || !data.Devices.TryGetValue(code, out var device))
                    return Results.Content("<html><body>Nieznany kod.</body></html>", "text/html", statusCode: 404);
                data.Devices[code] = (device.DeviceCode, true);
                return Results.Content("<html><body>Aplikacja została powiązana z kontem Allegro.</body></html>", "text/html");
            });

            app.MapPost("/auth/oauth/token", (HttpRequest request) =>
            {
                if (!isClient(request, data))
                    return invalidClient();
                var grantType = request.Query["grant_type"].ToString();
                if (grantType == "urn:ietf:params:oauth:grant-type:device_code")
                {
                    var device = data.Devices.FirstOrDefault(d => d.Value.DeviceCode == request.Query["device_code"]);
                    if (device.Key == null)
                        return authError("invalid_grant", "Invalid device code");
                    if (!device.Value.Confirmed)
                        return authError("authorization_pending", "Authorization pending");
                    data.Devices.Remove(device.Key);
                    return json(newToken(data));
                }
                if (grantType == "refresh_token")
                    return data.Token != null && request.Query["refresh_token"] == data.Token.refresh_token
                        ? json(newToken(data))
                        : authError("invalid_grant", "Invalid refresh token");
                return authError("unsupported_grant_type", "Unsupported grant type");
            });

            app.MapGet("/api/order/carriers", (HttpRequest request) =>
                !isBearer(request, data) ? notAuthorized() : json(new ResponseAllegroGetOrderCarriers { carriers = data.Carriers.ToArray() }));

            app.MapPost("/api/order/checkout-forms/{id}/shipments", async (string id, HttpRequest request) =>
            {
                if (!isBearer(request, data))
                    return notAuthorized();
                var body = JsonConvert.DeserializeObject<InsertUpdateParcelTrackingNumber>(await new StreamReader(request.Body).ReadToEndAsync());
                if (!data.Orders.Contains(id))
                    return errors(404, "NOT_FOUND", $"Nie znaleziono zamówienia '{id}'.");
                if (string.IsNullOrEmpty(body?.waybill) || !data.Carriers.Any(c => c.id == body.carrierId))
                    return errors(422, "VALIDATION_ERROR", "Nieprawidłowy przewoźnik lub numer przesyłki.");
                if (body.carrierId == "OTHER" && string.IsNullOrEmpty(body.carrierName))
                    return errors(422, "VALIDATION_ERROR", "Dla przewoźnika 'Inny' należy podać nazwę.");
                var shipment = new ResponseAllegroPostParcelTrackingNumber
                {
                    id = Guid.NewGuid().ToString(), waybill = body.waybill, carrierId = body.carrierId, carrierName = body.carrierName,
                    createdAt = DateTime.UtcNow.ToString("o"), lineItems = new ResponseAllegroPostParcelTrackingNumberLineItem[0]
                };
                if (!data.Shipments.TryGetValue(id, out var shipments))
                    data.Shipments[id] = shipments = new List<ResponseAllegroPostParcelTrackingNumber>();
                shipments.Add(shipment);
                return json(shipment, 201);
            });
        }

        static bool isClient(HttpRequest request, AllegroData data) =>
            request.Headers.Authorization == "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(data.ClientId + ":" + data.ClientSecret));

        static bool isBearer(HttpRequest request, AllegroData data) =>
            data.Token != null && request.Headers.Authorization == "Bearer " + data.Token.access_token;

        static ResponseAllegroAuthToken newToken(AllegroData data) => data.Token = new ResponseAllegroAuthToken
        {
            access_token = Guid.NewGuid().ToString("N"), refresh_token = Guid.NewGuid().ToString("N"), token_type = "bearer",
            expires_in = 43199, scope = "allegro:api:orders:read allegro:api:orders:write", allegro_api = true, jti = Guid.NewGuid().ToString()
        };

        static IResult json(object value, int status = 200) => Results.Content(JsonConvert.SerializeObject(value), "application/json", statusCode: status);

        static IResult invalidClient() => authError("invalid_client", "Bad client credentials", 401);

        static IResult authError(string error, string description, int status = 400) =>
            json(new ResponseAllegroErrorAuth { error = error, error_description = description }, status);

        static IResult notAuthorized() => errors(401, "NOT_AUTHORIZED", "Brak ważnego tokenu dostępu.");

        static IResult errors(int status, string code, string message) =>
            json(new ResponseAllegroErrors { errors = new[] { new ResponseAllegroError { code = code, message = message, userMessage = message } } }, status);
    }
}
