/*
 * Fixed-capacity ring buffer over a preallocated array. The head and tail counters only ever grow;
 * a counter maps to slot counter % capacity, and tail - head is the number of stored items.
 * Enqueue sleeps 1 ms at a time while the buffer is full. Dequeue returns default(T) when the
 * buffer is empty.
 */
using System.Threading;

public class LockFreeQueue<T> {
    public int head;
    public int tail;
    public T[] items;//used for prealloc
    private int capacity = 0;

    public LockFreeQueue() : this(64) {
    }

    public LockFreeQueue(int count) {
        items = new T[count];
        tail = head = 0;
        capacity = count;
    }

    public int Count {
        get {
            return tail - head;
        }
    }

    public bool IsEmpty() {
        return head == Volatile.Read(ref tail);
    }

    public void Clear() {
        head = tail = 0;
    }

    private bool IsFull() {
        return (tail - Volatile.Read(ref head)) >= capacity;
    }

    public void Enqueue(T item) {
        while (IsFull()) {
            Thread.Sleep(1);
        }

        int index = tail % capacity;
        items[index] = item;
        // The item is stored in its slot before tail moves forward, so a reader that sees the new
        // tail also sees the item.
        Volatile.Write(ref tail, tail + 1);
    }

    public T Dequeue() {
        if (IsEmpty()) {
            return default(T);
        }

        int index = head % capacity;
        T item = items[index];
        Volatile.Write(ref head, head + 1);

        return item;
    }
}
