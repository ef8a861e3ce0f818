/*
 * Serializes use of one Direct3D 11 device context by wrapping it so that each call takes a
 * monitor lock on the context object, forwards its arguments unchanged and returns the context's
 * result. The context passed to the constructor is both the target of every call and the lock
 * object, so any other code that locks that same DeviceContext instance is kept from running
 * alongside these calls. Each member holds the lock only for its own single call, so sequences
 * such as map then unmap, or begin then end, are not atomic as a whole. Disposing the wrapper
 * disposes the wrapped context.
 */
using System;
using SharpDX.Direct3D11;
using SharpDX.Mathematics.Interop;

namespace SharpDX.Toolkit.Graphics
{
    /// <summary>
    /// This class will wrap all calls to the context with a lock
    /// It s done as more simple approach to mergeing this back into the GraphicsDevice class
    /// </summary>
    internal sealed class ContextWrapper : IDisposable
    {
        /// <summary>
        /// The wrapped context, which is also the monitor every locked member enters; being
        /// readonly, the lock object cannot change between calls, so all threads always contend on
        /// the same instance.
        /// </summary>
        private readonly DeviceContext context;

        /// <summary>
        /// Stores the context without checks; a null argument is not rejected here, and the first
        /// locked member would then throw, because a C# lock statement throws on a null reference.
        /// </summary>
        public ContextWrapper(DeviceContext context)
        {
            this.context = context;
        }

        /// <summary>
        /// The lock covers only reading the stage object; shaders, buffers or samplers later set
        /// through the returned stage are outside this lock unless the caller locks the context
        /// itself. The same holds for every stage getter below.
        /// </summary>
        public ComputeShaderStage ComputeShader
        {
            get { lock (context) { return context.ComputeShader; } }
        }
        
        /// <summary>
        /// Returns the raw context without locking, so code that calls it directly must lock this
        /// same object to stay serialized with the wrapper's members.
        /// </summary>
        public DeviceContext Context
        {
            get { return context; }
        }

        public int ContextFlags
        {
            get { lock (context) { return context.ContextFlags; } }
        }
        
        public DomainShaderStage DomainShader
        {
            get { lock (context) { return context.DomainShader; } }
        }
        
        public GeometryShaderStage GeometryShader
        {
            get { lock (context) { return context.GeometryShader; } }
        }
        
        public HullShaderStage HullShader
        {
            get { lock (context) { return context.HullShader; } }
        }
        
        public InputAssemblerStage InputAssembler
        {
            get { lock (context) { return context.InputAssembler; } }
        }
        
        public OutputMergerStage OutputMerger
        {
            get { lock (context) { return context.OutputMerger; } }
        }
        
        public PixelShaderStage PixelShader
        {
            get { lock (context) { return context.PixelShader; } }
        }
        
        public RasterizerStage Rasterizer
        {
            get { lock (context) { return context.Rasterizer; } }
        }
        
        public StreamOutputStage StreamOutput
        {
            get { lock (context) { return context.StreamOutput; } }
        }
        
        /// <summary>
        /// Reports whether the context is immediate or deferred, which decides whether
        /// FinishCommandList applies to it.
        /// </summary>
        public DeviceContextType TypeInfo
        {
            get { lock(context) { return context.TypeInfo; } }
        }

        public VertexShaderStage VertexShader
        {
            get { lock (context) { return context.VertexShader; } }
        }

        /// <summary>
        /// Begin and End on one query are separate locked calls, so another thread's commands can
        /// be recorded between them and fall inside the measured span.
        /// </summary>
        public void Begin(SharpDX.Direct3D11.Asynchronous asyncRef)
        {
            lock (context) { context.Begin(asyncRef); }
        }

        public void ClearDepthStencilView(DepthStencilView depthStencilViewRef, DepthStencilClearFlags clearFlags, float depth, byte stencil)
        {
            lock(context) { context.ClearDepthStencilView(depthStencilViewRef,clearFlags,depth,stencil); }
        }

        public void ClearRenderTargetView(RenderTargetView renderTargetViewRef, RawColor4 colorRGBA)
        {
            lock (context) { context.ClearRenderTargetView(renderTargetViewRef,colorRGBA); }
        }

        /// <summary>
        /// Resets all pipeline state on the context; it cannot split another thread's single call,
        /// but state that thread set in earlier calls can be cleared before its next one.
        /// </summary>
        public void ClearState()
        {
            lock (context) { context.ClearState(); }
        }

        public void ClearUnorderedAccessView(UnorderedAccessView unorderedAccessViewRef, RawVector4 values)
        {
            lock (context) { context.ClearUnorderedAccessView(unorderedAccessViewRef,values); }
        }

        public void ClearUnorderedAccessView(UnorderedAccessView unorderedAccessViewRef, RawInt4 values)
        {
            lock (context) { context.ClearUnorderedAccessView(unorderedAccessViewRef,values); }
        }

        public void CopyResource(Resource source, Resource destination)
        {
            lock (context) { context.CopyResource(source,destination); }
        }

        public void CopyStructureCount(SharpDX.Direct3D11.Buffer dstBufferRef, int dstAlignedByteOffset, UnorderedAccessView srcViewRef)
        {
            lock (context) { context.CopyStructureCount(dstBufferRef,dstAlignedByteOffset,srcViewRef); }
        }

        /// <summary>
        /// When sourceRegion is null the whole source subresource is copied; the destination
        /// offsets default to zero, so the copy lands at the destination's origin unless dstX, dstY
        /// or dstZ are given.
        /// </summary>
        public void CopySubresourceRegion(Resource source, int sourceSubresource, ResourceRegion? sourceRegion, Resource destination, int destinationSubResource, int dstX = 0, int dstY = 0, int dstZ = 0)
        {
            lock (context) { context.CopySubresourceRegion(source,sourceSubresource,sourceRegion,destination,destinationSubResource,dstX,dstY,dstZ); }
        }

        public void Dispatch(int threadGroupCountX, int threadGroupCountY, int threadGroupCountZ)
        {
            lock (context) { context.Dispatch(threadGroupCountX,threadGroupCountY,threadGroupCountZ); }
        }

        public void DispatchIndirect(SharpDX.Direct3D11.Buffer bufferForArgsRef, int alignedByteOffsetForArgs)
        {
            lock (context) { context.DispatchIndirect(bufferForArgsRef,alignedByteOffsetForArgs); }
        }

        /// <summary>
        /// Disposes the wrapped context without entering the lock, so the wrapper owns the
        /// context's lifetime; calls made through it afterwards reach a disposed context.
        /// </summary>
        public void Dispose()
        {
            context.Dispose();
        }

        public void Draw(int vertexCount, int startVertexLocation)
        {
            lock (context) { context.Draw(vertexCount, startVertexLocation); }
        }

        public void DrawAuto()
        {
            lock (context) { context.DrawAuto(); }
        }

        public void DrawIndexed(int indexCount, int startIndexLocation, int baseVertexLocation)
        {
            // baseVertexLocation is added to each fetched index before the vertex is read; with
            // base 100 and an index value of 3, vertex 103 is drawn.
            lock (context) { context.DrawIndexed(indexCount, startIndexLocation, baseVertexLocation); }
        }

        public void DrawIndexedInstanced(int indexCountPerInstance, int instanceCount, int startIndexLocation, int baseVertexLocation, int startInstanceLocation)
        {
            lock (context) { context.DrawIndexedInstanced(indexCountPerInstance,instanceCount,startIndexLocation,baseVertexLocation,startInstanceLocation); }
        }

        /// <summary>
        /// The draw arguments are read from the buffer at alignedByteOffsetForArgs rather than
        /// passed here, so their values are only known when the GPU executes the draw.
        /// </summary>
        public void DrawIndexedInstancedIndirect(SharpDX.Direct3D11.Buffer bufferForArgsRef, int alignedByteOffsetForArgs)
        {
            lock (context) { context.DrawIndexedInstancedIndirect(bufferForArgsRef,alignedByteOffsetForArgs); }
        }

        public void DrawInstanced(int vertexCountPerInstance, int instanceCount, int startVertexLocation, int startInstanceLocation)
        {
            lock (context) { context.DrawInstanced(vertexCountPerInstance,instanceCount,startVertexLocation,startInstanceLocation); }
        }

        public void DrawInstancedIndirect(SharpDX.Direct3D11.Buffer bufferForArgsRef, int alignedByteOffsetForArgs)
        {
            lock (context) { context.DrawInstancedIndirect(bufferForArgsRef,alignedByteOffsetForArgs); }
        }

        public void End(Asynchronous asyncRef)
        {
            lock (context) { context.End(asyncRef); }
        }

        /// <summary>
        /// Runs a command list recorded on a deferred context; restoreContextState is passed
        /// through and decides whether this context's prior state is restored after execution.
        /// </summary>
        public void ExecuteCommandList(CommandList commandListRef, RawBool restoreContextState)
        {
            lock (context) { context.ExecuteCommandList(commandListRef, restoreContextState); }
        }

        /// <summary>
        /// Ends recording on a deferred context and returns the recorded commands; the returned
        /// list is not locked, so it can be executed on another context later through
        /// ExecuteCommandList.
        /// </summary>
        public CommandList FinishCommandList(bool restoreState)
        {
            lock (context) { return context.FinishCommandList(restoreState); }
        }

        public void Flush()
        {
            lock(context) { context.Flush(); }
        }

        public void GenerateMips(ShaderResourceView shaderResourceViewRef)
        {
            lock (context) { context.GenerateMips(shaderResourceViewRef); }
        }

        /// <summary>
        /// Returns whether the query result was ready and, if so, fills result; polling in a loop
        /// re-enters the lock on every try, so other threads can issue commands between polls.
        /// </summary>
        public bool GetData<T>(Asynchronous data, AsynchronousFlags flags, out T result) where T : struct
        {
            lock (context) { return context.GetData(data,flags,out result); }
        }

        public T GetData<T>(Asynchronous data, AsynchronousFlags flags) where T : struct
        {
            // Returns the query result as T rather than a success flag, so the caller does not
            // learn from the return value alone whether the data was ready.
            lock (context) { return context.GetData<T>(data,flags); }
        }

        public DataStream GetData(Asynchronous data, AsynchronousFlags flags)
        {
            // Returns the raw result bytes in a DataStream; the stream is used after the lock is
            // released.
            lock (context) { return context.GetData(data,flags); }
        }

        public T GetData<T>(Asynchronous data) where T : struct
        {
            lock (context) { return context.GetData<T>(data); }
        }

        public DataStream GetData(Asynchronous data)
        {
            lock (context) { return context.GetData(data); }
        }

        public bool GetData<T>(Asynchronous data, out T result) where T : struct
        {
            lock (context) { return context.GetData(data,out result); }
        }

        public float GetMinimumLod(Resource resourceRef)
        {
            lock (context) { return context.GetMinimumLod(resourceRef); }
        }

        /// <summary>
        /// Returns the current predicate and writes the value it is compared against into
        /// predicateValueRef.
        /// </summary>
        public Predicate GetPredication(out RawBool predicateValueRef)
        {
            lock (context) { return context.GetPredication(out predicateValueRef); }
        }

        /// <summary>
        /// Checks readiness without copying the result; like GetData, each check is a separate lock
        /// entry.
        /// </summary>
        public bool IsDataAvailable(Asynchronous data, AsynchronousFlags flags)
        {
            lock (context) { return context.IsDataAvailable(data,flags); }
        }

        public bool IsDataAvailable(Asynchronous data)
        {
            lock (context) { return context.IsDataAvailable(data); }
        }

        /// <summary>
        /// The out stream gives access to the mapped memory, which stays mapped after the lock is
        /// released until UnmapSubresource is called; reads and writes through it happen outside
        /// the lock.
        /// </summary>
        public DataBox MapSubresource(SharpDX.Direct3D11.Texture3D resource, int mipSlice, int arraySlice, MapMode mode, MapFlags flags, out DataStream stream)
        {
            lock (context)
            {
                return context.MapSubresource(resource, mipSlice, mode, flags, out stream);
            }
        }

        /// <summary>
        /// Buffers have one subresource, so no mip or array index is taken here.
        /// </summary>
        public DataBox MapSubresource(SharpDX.Direct3D11.Buffer resource, MapMode mode, MapFlags flags, out DataStream stream)
        {
            lock (context)
            {
                return context.MapSubresource(resource, mode, flags, out stream);
            }
        }

        /// <summary>
        /// mipSlice and arraySlice are passed separately and combined by the context into a
        /// subresource index.
        /// </summary>
        public DataBox MapSubresource(SharpDX.Direct3D11.Texture2D resource, int mipSlice, int arraySlice, MapMode mode, MapFlags flags, out DataStream stream)
        {
            lock (context)
            {
                return context.MapSubresource(resource, mipSlice, arraySlice, mode, flags, out stream);
            }
        }

        public DataBox MapSubresource(SharpDX.Direct3D11.Texture1D resource, int mipSlice, int arraySlice, MapMode mode, MapFlags flags, out DataStream stream)
        {
            lock (context)
            {
                return context.MapSubresource(resource, mipSlice, arraySlice, mode, flags, out stream);
            }
        }

        public DataBox MapSubresource(Resource resource, int subresource, MapMode mode, MapFlags flags, out DataStream stream)
        {
            lock (context)
            {
                return context.MapSubresource(resource, subresource, mode, flags, out stream);
            }
        }

        /// <summary>
        /// Returns only the DataBox; its pointer and pitches describe the mapped memory, which must
        /// be unmapped with the same resource and subresource.
        /// </summary>
        public DataBox MapSubresource(Resource resourceRef, int subresource, MapMode mapType, MapFlags mapFlags)
        {
            lock (context)
            {
                return context.MapSubresource(resourceRef, subresource, mapType, mapFlags);
            }
        }

        /// <summary>
        /// mipSize receives the size of the mapped mip level from the context, for use in computing
        /// how much data the DataBox covers.
        /// </summary>
        public DataBox MapSubresource(Resource resource, int mipSlice, int arraySlice, MapMode mode, MapFlags flags, out int mipSize)
        {
            lock (context)
            {
                return context.MapSubresource(resource, mipSlice, arraySlice, mode, flags, out mipSize);
            }
        }

        /// <summary>
        /// Resolves a multisampled source subresource into a non-multisampled destination using the
        /// given format.
        /// </summary>
        public void ResolveSubresource(Resource source, int sourceSubresource, Resource destination, int destinationSubresource, SharpDX.DXGI.Format format)
        {
            lock (context)
            {
                context.ResolveSubresource(source, sourceSubresource, destination, destinationSubresource, format);
            }
        }

        public void SetMinimumLod(Resource resourceRef, float minLOD)
        {
            lock (context)
            {
                context.SetMinimumLod(resourceRef, minLOD);
            }
        }

        /// <summary>
        /// predicateValue is the value the predicate's result is compared against when deciding
        /// whether later rendering is skipped.
        /// </summary>
        public void SetPredication(Predicate predicateRef, RawBool predicateValue)
        {
            lock (context)
            {
                context.SetPredication(predicateRef, predicateValue);
            }
        }

        /// <summary>
        /// Must match an earlier map of the same resource and subresource; map and unmap are locked
        /// separately, so another thread's calls can run while the resource is mapped.
        /// </summary>
        public void UnmapSubresource(Resource resourceRef, int subresource)
        {
            lock (context)
            {
                context.UnmapSubresource(resourceRef, subresource);
            }
        }

        /// <summary>
        /// Copies CPU memory into the resource; a null dstBoxRef updates the whole subresource.
        /// Pitches are in bytes, so a 256-texel row of 4-byte texels needs srcRowPitch 1024, and
        /// srcDepthPitch is one slice, here 1024 times the row count.
        /// </summary>
        public void UpdateSubresource(Resource dstResourceRef, int dstSubresource, ResourceRegion? dstBoxRef, IntPtr srcDataRef, int srcRowPitch, int srcDepthPitch)
        {
            lock (context)
            {
                context.UpdateSubresource(dstResourceRef, dstSubresource, dstBoxRef, srcDataRef, srcRowPitch, srcDepthPitch);
            }
        }

        /// <summary>
        /// The array is passed with zero pitches and a null region by default, leaving pitch and
        /// extent to the context's handling for those defaults.
        /// </summary>
        public void UpdateSubresource<T>(T[] data, Resource resource, int subresource = 0, int rowPitch = 0, int depthPitch = 0, ResourceRegion? region = null) where T : struct
        {
            lock (context)
            {
                context.UpdateSubresource(data, resource, subresource, rowPitch, depthPitch, region);
            }
        }

        /// <summary>
        /// Passes a single struct by reference, so the caller's value is read directly instead of
        /// through an array.
        /// </summary>
        public void UpdateSubresource<T>(ref T data, Resource resource, int subresource = 0, int rowPitch = 0, int depthPitch = 0, ResourceRegion? region = null) where T : struct
        {
            lock (context)
            {
                context.UpdateSubresource(ref data, resource, subresource, rowPitch, depthPitch, region);
            }
        }

        public void UpdateSubresource(DataBox source, Resource resource, int subresource = 0)
        {
            lock (context)
            {
                context.UpdateSubresource(source, resource, subresource);
            }
        }

        /// <summary>
        /// Unlike the overload above, region limits the update to part of the subresource.
        /// </summary>
        public void UpdateSubresource(DataBox source, Resource resource, int subresource, ResourceRegion region)
        {
            lock (context)
            {
                context.UpdateSubresource(source, resource, subresource, region);
            }
        }

        /// <summary>
        /// srcBytesPerElement and isCompressedResource are forwarded unchanged for the context to
        /// use in its handling of the source data's layout.
        /// </summary>
        public void UpdateSubresourceSafe<T>(ref T data, Resource resource, int srcBytesPerElement, int subresource = 0, int rowPitch = 0, int depthPitch = 0, bool isCompressedResource = false) where T : struct
        {
            lock (context)
            {
                context.UpdateSubresourceSafe(ref data, resource, srcBytesPerElement, subresource, rowPitch, depthPitch, isCompressedResource);
            }
        }

        public void UpdateSubresourceSafe<T>(T[] data, Resource resource, int srcBytesPerElement, int subresource = 0, int rowPitch = 0, int depthPitch = 0, bool isCompressedResource = false) where T : struct
        {
            lock (context)
            {
                context.UpdateSubresourceSafe(data, resource, srcBytesPerElement, subresource, rowPitch, depthPitch, isCompressedResource);
            }
        }

        public void UpdateSubresourceSafe(DataBox source, Resource resource, int srcBytesPerElement, int subresource = 0, bool isCompressedResource = false)
        {
            lock (context)
            {
                context.UpdateSubresourceSafe(source, resource, srcBytesPerElement, subresource, isCompressedResource);
            }
        }

        /// <summary>
        /// The only Safe overload that limits the update to a region; the others cover the whole
        /// subresource.
        /// </summary>
        public void UpdateSubresourceSafe(DataBox source, Resource resource, int srcBytesPerElement, int subresource, ResourceRegion region, bool isCompressedResource = false)
        {
            lock (context)
            {
                context.UpdateSubresourceSafe(source, resource, srcBytesPerElement, subresource, region, isCompressedResource);
            }
        }
    }
}
