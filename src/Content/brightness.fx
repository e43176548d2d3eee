// Pass-through sprite shader: the texture sample times the vertex colour.
sampler TextureSampler : register(s0);

float4 PixelShaderFunction(float4 color : COLOR0, float2 texCoord : TEXCOORD0) : COLOR0
{
    return tex2D(TextureSampler, texCoord) * color;
}

technique Plain
{
    pass P0
    {
        PixelShader = compile ps_2_0 PixelShaderFunction();
    }
}
