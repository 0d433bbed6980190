#!/bin/bash
# Test certificate for NF-e signing: creates .run/cert/albelix-teste.pfx (password 1234, RSA 2048,
# self-signed, 5 years) and imports it with its private key into Mono's CurrentUser "My" store.
# Idempotent: an existing pfx is kept and the import is skipped when the store already has it.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
DIR="$ROOT/.run/cert"
PFX="$DIR/albelix-teste.pfx"
SUBJ="/CN=EMPRESA TESTE LTDA:11222333000181"
mkdir -p "$DIR"

criar_pfx() {
    openssl req -x509 -newkey rsa:2048 -sha256 -nodes -days 1826 -subj "$SUBJ" \
        -keyout "$DIR/albelix-teste.key" -out "$DIR/albelix-teste.pem" 2>/dev/null
    # Mono reads only the old PKCS#12 algorithms (3DES + SHA1 MAC).
    openssl pkcs12 -export -legacy -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 \
        -inkey "$DIR/albelix-teste.key" -in "$DIR/albelix-teste.pem" -out "$PFX" -passout pass:1234 \
        -name "EMPRESA TESTE LTDA"
    rm -f "$DIR/albelix-teste.key" "$DIR/albelix-teste.pem"
    echo "cert: created $PFX"
}

# Whether Mono's store gives the certificate of the pfx with its private key.
tem_chave() {
    cat > "$DIR/chave.cs" <<CS
var pfx = new System.Security.Cryptography.X509Certificates.X509Certificate2("$PFX", "1234");
var st = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
st.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
foreach (var c in st.Certificates) if (c.Thumbprint == pfx.Thumbprint && c.HasPrivateKey) System.Console.WriteLine("ok");
CS
    csharp "$DIR/chave.cs" 2>/dev/null | grep -q ok
}

[ -f "$PFX" ] || criar_pfx
for tentativa in 1 2 3 4 5; do
    # Serial number (upper-case hex); certmgr lists it with the bytes in reverse order.
    SERIAL=$(openssl pkcs12 -in "$PFX" -passin pass:1234 -legacy -nokeys 2>/dev/null \
        | openssl x509 -noout -serial | cut -d= -f2 | tr 'a-f' 'A-F')
    SERIALREV=$(echo "$SERIAL" | fold -w2 | tac | tr -d '\n')

    if certmgr -list -c My 2>/dev/null | tr -d ' ' | grep -qi "SerialNumber:$SERIALREV"; then
        echo "cert: already in CurrentUser/My (serial $SERIAL)"
    else
        openssl pkcs12 -in "$PFX" -passin pass:1234 -legacy -nokeys 2>/dev/null | openssl x509 -outform DER -out "$DIR/albelix-teste.cer"
        certmgr -add -c My "$DIR/albelix-teste.cer" >/dev/null
        certmgr -list -c My 2>/dev/null | tr -d ' ' | grep -qi "SerialNumber:$SERIALREV" \
            || { echo "cert: import failed" >&2; exit 1; }
        echo "cert: imported into CurrentUser/My (serial $SERIAL)"
    fi
    # The private key goes to Mono's key-pair store (rewritten in place when already there).
    certmgr -importKey -c -p 1234 My "$PFX" >/dev/null
    tem_chave && exit 0
    # Mono's key store does not give back the key of some keys it imported: make another certificate.
    echo "cert: the store does not give the private key back; making another certificate"
    rm -f "$PFX"; criar_pfx
done
echo "cert: no certificate with its private key in the store" >&2
exit 1
